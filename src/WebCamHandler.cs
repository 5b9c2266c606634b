/*
 * Shows a device camera feed on the UITexture of the same object and exposes a static Instance so
 * other scripts can start, stop or swap the camera. Awake caches the texture and sets Instance.
 * The Start coroutine asks for webcam permission and creates the WebCamTexture only once
 * permission is granted. Until then, StartWebCam and StopWebCam do nothing. OnEnable and OnDisable
 * play and stop the feed unless disableOnStart is set.
 */
using System.Collections;
using UnityEngine;


public class WebCamHandler : MonoBehaviour
{
    // This class handles Unity WebCamTexture library, and sets correct textures to UITexture

    public bool disableOnStart;
    public bool iosFix;
    public int requestWidth = 320;
    public int requestHeight = 240;

    private WebCamTexture webcam;
    private UITexture texture;
    private WebCamDevice[] devices;
    private string deviceName;
    private WebCamTexture wct;
    private string resultString;
    private bool update;
    private Color32[] data;
    private bool frontCamera;

    static public WebCamHandler Instance;

    void OnEnable()
    {
        // OnEnable runs before the Start coroutine has created the feed, so on first enable this
        // call finds no texture and does nothing; Start plays it instead.
        if (disableOnStart == false)
            StartWebCam();
    }

    void OnDisable()
    {
        if (disableOnStart == false)
            StopWebCam();
    }

    void Awake()
    {
        Instance = this;
        texture = GetComponent<UITexture>();
        IOSFix();
        SwitchOffIfWP8();
    }

    IEnumerator Start()
    {
        // Waits for the user's answer before the check below.
        yield return Application.RequestUserAuthorization(UserAuthorization.WebCam);
        if (Application.HasUserAuthorization(UserAuthorization.WebCam))
        {
            devices = WebCamTexture.devices;
            wct = new WebCamTexture(deviceName, requestWidth, requestHeight, 24);
            texture.mainTexture = wct;
            texture.material.mainTexture = wct;

            // With disableOnStart the first Play is left to StartWebCam.
            if (disableOnStart == false)
                wct.Play();
            resultString = "no problems";
        }
        else
        {
            resultString = "no permission!";
        }
    }

 

    void Update()
    {
      
    }

    public void SwitchModeCamera()
    {
            if (devices.Length > 1)
            {
                wct.Stop();
                // devices[1] is tracked as the front camera and shown flipped horizontally, while
                // devices[0] is shown unflipped; with one device or none, nothing changes.
                if (frontCamera == true)
                {
                    wct.deviceName = devices[0].name;
                    frontCamera = false;
                    texture.flip = UIBasicSprite.Flip.Nothing;
                }
                else
                {
                    wct.deviceName = devices[1].name;
                    frontCamera = true;
                    texture.flip = UIBasicSprite.Flip.Horizontally;
                }
                wct.Play();

            }
            IOSFix();
    }
 
    public void StartWebCam()
    {
        // The null check covers calls made before permission is granted or after it was refused.
        if (wct != null && wct.isPlaying == false)
            wct.Play();
    }

    public void StopWebCam()
    {
        if (wct != null && wct.isPlaying == true)
            wct.Stop();
    }

    private void IOSFix()
    {
    }

    private void SwitchOffIfWP8()
    {
    }
}
