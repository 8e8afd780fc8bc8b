/*
 * Draws a full-width ad overlay on every GUI pass while the static closeads flag is true. A
 * borderless image button and a skinned download button both open the same store page. A close
 * button clears the flag, so nothing is drawn afterwards.
 */
using UnityEngine;

public class MyAds : MonoBehaviour {

    public Texture MyTexture;
    public GUISkin MYSKIN;
    public static bool closeads=true;
    void Start () 
    {
    
    }

    void OnGUI()
    {
        if(closeads==true)
        {
            Color previousBackgroundColor = GUI.backgroundColor;
            GUI.backgroundColor = Color.clear;
            // On a 1000-pixel-tall screen the image spans y 300 to 800, ending where the bottom
            // button row begins.
            if (GUI.Button(new Rect(0,  Screen.height-(Screen.height / 5) - (Screen.height / 2), Screen.width, Screen.height/ 2), new GUIContent(string.Empty, MyTexture)))
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.bravilin.driftunderground");
            }

            GUI.backgroundColor = previousBackgroundColor;

            GUI.skin = MYSKIN;
            if (GUI.Button(new Rect(0, Screen.height - (Screen.height / 5), Screen.width / 2, Screen.height / 5), new GUIContent("DOWNLOAD THIS GAME")))
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.bravilin.driftunderground");
            
            }

            if (GUI.Button(new Rect( Screen.width- (Screen.width / 2), Screen.height - (Screen.height / 5), Screen.width / 2, Screen.height / 5), new GUIContent("CLOSE")))
            {
                closeads = false;
            }
        
        }
    }
}
