/*
 * Drives UIScript and CostumesScript through a full Scene, so every Start has run, and checks what
 * the top buttons and the capture button leave on the scene's objects.
 */
using UnityEngine;
using Xunit;

// Through the example's scene, made as the engine makes it
public class CostumesTests
{
    [Fact]
    public void TopButtonsOpenSwapAndCloseThePanels()
    {
        Scene scene = new Scene();
        UIScript ui = scene.ui;
        ui.SwitchPanel01();
        Assert.True(ui.itemsPanels[0].activeSelf);
        Assert.Equal(Color.green, ui.topButtonsSprites[0].color);
        Assert.Equal(ItemType.Eye, scene.costumes.currentPanelType);

        // Another button swaps: the old panel closes and its button turns white again.
        ui.SwitchPanel02();
        Assert.False(ui.itemsPanels[0].activeSelf);
        Assert.True(ui.itemsPanels[1].activeSelf);
        Assert.Equal(Color.white, ui.topButtonsSprites[0].color);
        Assert.Equal(Color.green, ui.topButtonsSprites[1].color);
        Assert.Equal(ItemType.Lip, scene.costumes.currentPanelType);

        // Pressing the open panel's button closes it and leaves every button white.
        ui.SwitchPanel02();
        Assert.False(ui.itemsPanels[1].activeSelf);
        Assert.All(ui.topButtonsSprites, sprite => Assert.Equal(Color.white, sprite.color));

        ui.SwitchPanel03();
        Assert.True(ui.itemsPanels[2].activeSelf);
    }

    [Fact]
    public void CaptureHoldsAPhotoThenDropsIt()
    {
        Scene scene = new Scene();
        UIScript ui = scene.ui;
        UI2DSprite capture = ui.captureButton.GetComponent<UI2DSprite>();
        WebCamTexture wct = (WebCamTexture)scene.webCam.GetComponent<UITexture>().mainTexture;
        // Both start hidden although Add leaves objects active, so a script hides them while the
        // scene is built.
        Assert.False(ui.saveButton.activeSelf);
        Assert.False(ui.swichableUIElements[0].activeSelf);

        // The first capture holds the photo: recapture sprite, save and top bar shown, camera
        // stopped.
        scene.costumes.Capture();
        Assert.Same(ui.captureRecaptureSprite, capture.sprite2D);
        Assert.True(ui.saveButton.activeSelf);
        Assert.True(ui.swichableUIElements[0].activeSelf);
        Assert.False(wct.isPlaying);

        // With panel index 3 open, the second capture drops the photo, hides both again, closes
        // that panel and plays the camera.
        ui.SwitchPanel04();
        scene.costumes.Capture();
        Assert.Same(ui.captureDefaultSprite, capture.sprite2D);
        Assert.False(ui.saveButton.activeSelf);
        Assert.False(ui.swichableUIElements[0].activeSelf);
        Assert.False(ui.itemsPanels[3].activeSelf);
        Assert.True(wct.isPlaying);
    }
}
