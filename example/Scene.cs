/*
 * Every object goes through Add, which records it in creation order; the constructor wires the
 * scripts' public fields to those objects, then sends Start down that list. Frame sets the shared
 * unscaled frame time and sends Update to active objects in the same order, and ToString reads the
 * resulting state back as one line. The example and the tests reach each script through these
 * public fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Does the engine's part: builds the objects a scene would hold, with blank placeholder sprites, and runs
/// Start on every object after every Awake and OnEnable.
/// </summary>
public class Scene
{
    public WebCamHandler webCam;
    public CostumesScript costumes;
    public UIScript ui;
    public OpenUrl link;
    public ParticleSystem particle;
    public DroppableItem item;
    public GameObject face;
    private List<GameObject> objects = new List<GameObject>();          // Every object, in the order made

    public Scene()
    {
        GameObject view = Add("WebCam");
        // The view sits on the handler's own object; ToString finds it there and casts its
        // mainTexture to WebCamTexture, so it expects Start to have set one.
        view.AddComponent<UITexture>();
        webCam = view.AddComponent<WebCamHandler>();
        costumes = Add("Costumes").AddComponent<CostumesScript>();
        ui = Add("UI").AddComponent<UIScript>();
        ui.itemsPanels = new GameObject[4];
        ui.topButtonsSprites = new UI2DSprite[4];
        // Index i ties panel, top button and SwitchPanel0(i+1) together: SwitchPanel01 acts on
        // index 0.
        for (int i = 0; i < 4; i++)
        {
            ui.itemsPanels[i] = Add("Panel" + i);
            // Panels start closed; FindIndex in ToString gives -1 while none is open.
            ui.itemsPanels[i].SetActive(false);
            ui.topButtonsSprites[i] = Add("TopButton" + i).AddComponent<UI2DSprite>();
        }
        ui.captureButton = Add("CaptureButton");
        ui.captureButton.AddComponent<UI2DSprite>();
        // ToString tells the two sprites apart by reference.
        ui.captureDefaultSprite = new Sprite();
        ui.captureRecaptureSprite = new Sprite();
        ui.saveButton = Add("SaveButton");
        ui.swichableUIElements = new GameObject[] { Add("TopButtonBar") };
        link = Add("Link").AddComponent<OpenUrl>();
        link.andoidURL = "https://example.org/";
        GameObject particles = Add("Particles");
        particle = particles.AddComponent<ParticleSystem>();
        particles.AddComponent<ParticleSystemRenderer>();
        particles.AddComponent<ParticleNoTimeScale>();
        item = Add("Item").AddComponent<DroppableItem>();
        face = Add("Face");
        foreach (GameObject obj in objects)
            obj.SendMessage("Start");
    }

    private GameObject Add(string name)
    {
        GameObject obj = new GameObject(name);
        objects.Add(obj);
        return obj;
    }

    // One frame: Update on every active object
    public void Frame(float unscaledDeltaTime)
    {
        // Time is static and shared, so it is set before Update; a script that reads it, like the
        // particle one, advances by 0.02 per tap even while the example's pause holds timeScale at
        // 0.
        Time.unscaledDeltaTime = unscaledDeltaTime;
        foreach (GameObject obj in objects)
        {
            // A closed panel gets no Update.
            if (obj.activeSelf)
                obj.SendMessage("Update");
        }
    }

    public override string ToString()
    {
        UITexture view = webCam.GetComponent<UITexture>();
        WebCamTexture wct = (WebCamTexture)view.mainTexture;
        Transform parent = item.transform.parent;
        // Color has no Equals of its own, so the struct's field-by-field comparison tells green
        // from white.
        return "panel " + Array.FindIndex(ui.itemsPanels, panel => panel.activeSelf) + " " + costumes.currentPanelType
            + ", green " + Array.FindIndex(ui.topButtonsSprites, sprite => sprite.color.Equals(Color.green))
            + ", capture " + (ui.captureButton.GetComponent<UI2DSprite>().sprite2D == ui.captureRecaptureSprite ? "recapture" : "default")
            + ", save " + ui.saveButton.activeSelf + ", top bar " + ui.swichableUIElements[0].activeSelf
            + ", camera " + wct.deviceName + " " + (wct.isPlaying ? "playing" : "stopped") + " " + view.flip
            + ", particle time " + particle.time + ", item under " + (parent != null ? parent.gameObject.name : "nothing");
    }
}
