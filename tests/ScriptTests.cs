/*
 * Checks three small scripts on bare objects, each built with AddComponent, so only Awake and
 * OnEnable have run until a test sends a message itself.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share the engine's statics (Time, singletons, camera devices): one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LinkTests
{
    [Fact]
    public void ClickOpensTheAndroidAddressAndStartHidesTheButtonWhenAndroidIsOff()
    {
        OpenUrl link = new GameObject("Link").AddComponent<OpenUrl>();
        link.andoidURL = "https://example.org/";
        // OpenURL writes to the console, so the output is captured for the call and the console
        // put back before asserting.
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        link.gameObject.SendMessage("OnClick");
        Console.SetOut(console);
        Assert.Contains("https://example.org/", output.ToString());

        // With android off, Start deactivates the button's object.
        link.android = false;
        link.gameObject.SendMessage("Start");
        Assert.False(link.gameObject.activeSelf);
    }
}

public class ParticleTests
{
    [Fact]
    public void MovesByUnscaledTimeOnlyWhilePaused()
    {
        GameObject obj = new GameObject("Particles");
        ParticleSystem particle = obj.AddComponent<ParticleSystem>();
        ParticleSystemRenderer psRenderer = obj.AddComponent<ParticleSystemRenderer>();
        obj.AddComponent<ParticleNoTimeScale>();
        // Set as soon as the component is added, before any Start.
        Assert.Equal(1, psRenderer.sortingOrder);

        Time.unscaledDeltaTime = 0.25f;
        // Below the example's 0.01 pause threshold, Update advances time by the unscaled 0.25; at
        // timeScale 1 it adds nothing, so time stays at 0.25.
        Time.timeScale = 0.005f;
        obj.SendMessage("Update");
        Assert.Equal(0.25f, particle.time);
        Time.timeScale = 1f;
        obj.SendMessage("Update");
        Assert.Equal(0.25f, particle.time);
    }
}

public class DroppableItemTests
{
    [Fact]
    public void ReleasedOntoASurfaceEndsUnderItAndOntoNoneStaysWhereItWas()
    {
        DroppableItem item = new GameObject("Item").AddComponent<DroppableItem>();
        GameObject face = new GameObject("Face");
        item.gameObject.SendMessage("OnDragDropRelease", face);
        Assert.Same(face.transform, item.transform.parent);
        // A null surface leaves the item under the face.
        item.gameObject.SendMessage("OnDragDropRelease", null);
        Assert.Same(face.transform, item.transform.parent);
    }
}
