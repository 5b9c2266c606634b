using UnityEngine;

/// <summary>
/// UIScript's panel buttons set only Eye, Lip, Hair and Beard.
/// </summary>
public enum ItemType
{
    None,
    Lip,
    Hair,
    Eye,
    Beard,
    Acs
}

public enum MirrorType
{
    Horizontal,
    Vertical
}

/// <summary>
/// Singleton set in Awake. Holds the item type of the opened panel and the capture state.
/// </summary>
public class CostumesScript : MonoBehaviour
{
    public ItemType currentPanelType;                                   // Item type of the opened panel
    public bool canCapture = true;                                      // No photo held?
    static public CostumesScript Instance;                              // Singleton

    void Awake ()
    {
        Instance = this;
    }

    // Capture button: takes a photo, or drops the held one
    public void Capture()
    {
        canCapture = !canCapture;
        if (canCapture == false)
        {
            //the view holds the frame
            WebCamHandler.Instance.StopWebCam();
        }
        else
        {
            UIScript.Instance.ResetUI();
            WebCamHandler.Instance.StartWebCam();
        }
        UIScript.Instance.SwitchCaptureSprite();
        UIScript.Instance.SwitchUIObjects();
    }
}
