using UnityEngine;

public class OpenUrl : MonoBehaviour {

    public bool android = true;
    public bool IOS     = true;
    public bool WP8     = true;
    public string andoidURL;
    public string iosURL;
    public string wp8URL;

    // Use this for initialization
    void Start () {
        // Only the android flag is checked; IOS and WP8 never hide the button.
        if (!android) 
        { 
            gameObject.SetActive(false); 
        }
	}

    private void OnClick()
    {
        // Opens the address of the platform built for.
#if UNITY_IPHONE
        Application.OpenURL(iosURL);
#elif UNITY_WP8
        Application.OpenURL(wp8URL);
#else
        Application.OpenURL(andoidURL);
#endif
    }
}
