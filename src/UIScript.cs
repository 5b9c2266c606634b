using UnityEngine;

/// <summary>
/// Singleton set in Awake. It reads CostumesScript.Instance only from Start, after every Awake has
/// run.
/// </summary>
public class UIScript : MonoBehaviour
{
    // This class handles all the game UI logic and transitions

    private GameObject currentOpenedPanel;                              // Current opened panel(if any)
    public GameObject saveButton;
    public GameObject captureButton;
    public UI2DSprite[] topButtonsSprites;
    public GameObject[] itemsPanels;
    public Sprite captureDefaultSprite,captureRecaptureSprite;
    public GameObject[] swichableUIElements;
    private bool itemPanelOpened;                                       // Anything is opened?
    private int currentOpenedPanelIndex = -1;                           // Current opened panel index
    static public UIScript Instance;                       // Singleton
    private CostumesScript costumesScript;
    private bool lastSaveButtonState;

	// Use this for initialization
	void Awake ()
    {
        Instance = this;        
	}

    void Start()
    {
        //cach some needed objects
        costumesScript = CostumesScript.Instance;
        // Applies the current capture state at launch. lastSaveButtonState starts false, so the
        // save button starts hidden.
        SwitchUIObjects();
    }

	// Update is called once per frame
	void Update () {
	    
	}

    #region menu panel logic

    // Switch UI and game logic when different menu panels & materials setter button are pressed
    public void SwitchPanel01()
    {
        costumesScript.currentPanelType = ItemType.Eye;
        // Each index must match the order of both itemsPanels and topButtonsSprites: 0 eye, 1 lip,
        // 2 hair, 3 beard.
        SwitchPanel(0);
    }

    public void SwitchPanel02()
    {
        costumesScript.currentPanelType = ItemType.Lip;
        SwitchPanel(1);
    }

    public void SwitchPanel03()
    {
        costumesScript.currentPanelType = ItemType.Hair;
        SwitchPanel(2);
    }

    public void SwitchPanel04()
    {
        costumesScript.currentPanelType = ItemType.Beard;
        SwitchPanel(3);
    }

    /// <summary>
    /// Toggles panels. Pressing the open panel's button closes it, and any other button swaps
    /// panels. An index of -1 means no panel is open.
    /// </summary>
    private void SwitchPanel(int index)
    {
        //check if any panel already opened
        if (itemPanelOpened == false || currentOpenedPanelIndex != index)
        {
            currentOpenedPanelIndex = index;
            //if any panel already opened, close it
            if (currentOpenedPanel)
                currentOpenedPanel.SetActive(false);
            currentOpenedPanel = itemsPanels[index];
            //open current panel
            currentOpenedPanel.SetActive(true);
            //reset all topButton colors
            foreach (UI2DSprite sprite in topButtonsSprites)
            {
                sprite.color = Color.white;
            }
            //set a green color to indicate current panel
            topButtonsSprites[index].color = Color.green;
            //set boolean to indicate that panel is opened
            itemPanelOpened = true;
        }
        //check if current already opened
        else if (itemPanelOpened == true && currentOpenedPanelIndex == index)
        {
            //reset all topButtonColors
            foreach (UI2DSprite sprite in topButtonsSprites)
            {
                sprite.color = Color.white;
            }         
            //close current panel
            currentOpenedPanel.SetActive(false);
            // Both are cleared so the next press of any button opens its panel again.
            itemPanelOpened = false;
            currentOpenedPanelIndex = -1;
        }
    }

    public void SwitchCaptureSprite()
    {
        // canCapture true means no photo is held. False means a photo was taken, so recapture and
        // save are offered.
        if (costumesScript.canCapture == true)
        {
            captureButton.GetComponent<UI2DSprite>().sprite2D = captureDefaultSprite;
            //also deactivate save button
            saveButton.SetActive(false);
            // Remembered so SwitchUIObjects can restore the save button after toggling the other
            // controls.
            lastSaveButtonState = false;
        }
        else
        {
                    
            captureButton.GetComponent<UI2DSprite>().sprite2D = captureRecaptureSprite;
            //also activate save button
            saveButton.SetActive(true);
            lastSaveButtonState = true;
        }
    }

    // Deactivate all and reset menu panels state
    public void ResetUI()
    {
        //reset all topButton colors
        foreach (UI2DSprite sprite in topButtonsSprites)
        {
            sprite.color = Color.white;
        }
        captureButton.GetComponent<UI2DSprite>().sprite2D = captureDefaultSprite;
        //also deactivate save button
        saveButton.SetActive(false);
        //close current panel (if any open one yet)
        if (currentOpenedPanel)
        {
            currentOpenedPanel.SetActive(false);
            currentOpenedPanel = null;
        }
          
        itemPanelOpened = false;
        currentOpenedPanelIndex = -1;
    }

    // Switch visibility of the UI objects if something is in capture screen mode
    public void SwitchUIObjects()
    {
        if (costumesScript.canCapture == false)
        {
            foreach (GameObject obj in swichableUIElements)
            {
                obj.SetActive(true);
            }
        }
        else
        {
            foreach (GameObject obj in swichableUIElements)
            {
                obj.SetActive(false);
            }
        }

        // Runs after the loop, so the remembered save state wins even if saveButton is listed in
        // swichableUIElements.
        saveButton.SetActive(lastSaveButtonState);
    }
    #endregion

    
}
