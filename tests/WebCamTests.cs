/*
 * Builds the web-camera handler on an object with its UITexture view, then checks playing, device
 * choice, mirroring and disabling. The device list is static, so a test that changes it restores
 * it afterwards.
 */
using UnityEngine;
using Xunit;

public class WebCamTests
{
    /// <summary>
    /// disableOnStart is set after Awake and OnEnable but before Start; Start is sent by hand, and
    /// the engine's call loop runs a coroutine Start to its end, answering each request it yields.
    /// </summary>
    static private WebCamHandler StartedWebCam(bool disableOnStart)
    {
        GameObject obj = new GameObject("WebCam");
        obj.AddComponent<UITexture>();
        WebCamHandler handler = obj.AddComponent<WebCamHandler>();
        handler.disableOnStart = disableOnStart;
        obj.SendMessage("Start");
        return handler;
    }

    [Fact]
    public void StartPlaysTheFirstDeviceOnTheViewAndDisablingStopsIt()
    {
        Application.authorized = false;                     // First launch: the user has not answered yet
        WebCamHandler handler = StartedWebCam(false);
        UITexture view = handler.GetComponent<UITexture>();
        WebCamTexture wct = Assert.IsType<WebCamTexture>(view.mainTexture);
        Assert.Same(wct, view.material.mainTexture);
        Assert.True(wct.isPlaying);
        // "back" is the first entry of WebCamTexture.devices.
        Assert.Equal("back", wct.deviceName);

        // SetActive sends OnDisable and OnEnable, and the texture stops and plays with them.
        handler.gameObject.SetActive(false);
        Assert.False(wct.isPlaying);
        handler.gameObject.SetActive(true);
        Assert.True(wct.isPlaying);
    }

    [Fact]
    public void SwitchModeCameraTogglesFrontMirroredAndBackWithTwoDevicesOnly()
    {
        WebCamHandler handler = StartedWebCam(false);
        UITexture view = handler.GetComponent<UITexture>();
        WebCamTexture wct = (WebCamTexture)view.mainTexture;
        // Each switch swaps the device on the same texture: front is mirrored horizontally, back
        // is not.
        handler.SwitchModeCamera();
        Assert.Equal("front", wct.deviceName);
        Assert.Equal(UIBasicSprite.Flip.Horizontally, view.flip);
        Assert.True(wct.isPlaying);
        handler.SwitchModeCamera();
        Assert.Equal("back", wct.deviceName);
        Assert.Equal(UIBasicSprite.Flip.Nothing, view.flip);

        WebCamDevice[] both = WebCamTexture.devices;
        // With only one device, switching keeps back and no flip; finally restores both for the
        // later tests.
        WebCamTexture.devices = new WebCamDevice[] { both[0] };
        try
        {
            handler = StartedWebCam(false);
            handler.SwitchModeCamera();
            Assert.Equal("back", ((WebCamTexture)handler.GetComponent<UITexture>().mainTexture).deviceName);
            Assert.Equal(UIBasicSprite.Flip.Nothing, handler.GetComponent<UITexture>().flip);
        }
        finally
        {
            WebCamTexture.devices = both;
        }
    }

    [Fact]
    public void WithDisableOnStartNothingPlaysUntilStartWebCam()
    {
        WebCamHandler handler = StartedWebCam(true);
        WebCamTexture wct = (WebCamTexture)handler.GetComponent<UITexture>().mainTexture;
        Assert.False(wct.isPlaying);
        // Only the explicit StartWebCam call plays the texture here.
        handler.StartWebCam();
        Assert.True(wct.isPlaying);
    }
}
