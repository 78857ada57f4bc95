/*
 * Main menu drawn with IMGUI once MenuFeny.menuStart is set. Start loads the save file through
 * SaverXML, or creates it if it is absent. If the static jatekveg flag is still set from a
 * finished game, Start hands over at once to the Vihar and CameraL objects. The main page offers
 * Continue only when the saved level is non-zero, along with sound and fullscreen toggles, New
 * Game, credits, links and exit. menuC switches between the main page and the credits page.
 */
using UnityEngine;

public class Menu : MonoBehaviour {

	public GUISkin GameGUI;
    public GUISkin Tool;
    public GameObject CameraL;
    public GameObject Vihar;
    public Texture2D Logo;
    public Texture2D TMMLogo;
    public Texture2D Coffe;
    public Texture2D hatter;
    public Texture2D AUDON;
    public Texture2D AUDOFF;
    public Texture2D SCREEN;

    public static bool menuC;
    public static bool jatekveg;
	
	// Use this for initialization
	void Start () {
		// Statics keep their values across scene loads, so a jatekveg set at the end of a run
		// skips the menu. The rest of Start still runs after this object is deactivated.
		if(jatekveg){
			Vihar.SetActive(true);
			CameraL.SetActive(true);
			gameObject.SetActive(false);







		}

        Screen.orientation = ScreenOrientation.Landscape;
        Time.timeScale = 1;

        // Beallitasok_ must run before control(), which returns false while the file info is
        // unset. Loading overwrites Level_Index and MyGoold. When no file exists, the current
        // values are written to create one.
        SaverXML.Beallitasok_();
        if (SaverXML.control())
        {
            Debug.Log("a fálj megvan");
            SaverXML.Load_Builder_XML();
        }
        else
        {
            SaverXML.Save_XML();
        }
	}
	
    void OnGUI()
    {
        
        if(MenuFeny.menuStart){


            //tablanagysag
            int ButtonS = (int)((Screen.height * (0.15f)) + 2);
        //gui,toolok meretezese
        Tool.box.fontSize = ButtonS / 2;
        Tool.button.fontSize = ButtonS / 4;
        Tool.label.fontSize = ButtonS / 6;
        GameGUI.box.fontSize = ButtonS / 6;
        GameGUI.button.fontSize = ButtonS / 6;
        GameGUI.label.fontSize = ButtonS / 6;

        if (!menuC)
        {
            GUI.DrawTexture(new Rect(0, 0,(ButtonS*3.5f),(ButtonS*1.5f)), Logo);
            // Continue loads scene 1 with whatever Level_Index the save file restored.
            if (CAMScript.Level_Index != 0)
            {
                if (GUI.Button(new Rect(0, (ButtonS * 2), (ButtonS * 3.5f), ButtonS * 0.4f), "Continue", Tool.button))
                {
                    Application.LoadLevel(1);

                }

            }

            Texture2D hang_ikon = AUDOFF;

            // The icon follows the global AudioListener volume. The button toggles between 0 and
            // 1, so any partial volume becomes 0 on the first press.
            if (AudioListener.volume > 0)
            {
                hang_ikon = AUDON;
            }
            else
            {
                hang_ikon = AUDOFF;
            }
            if (GUI.Button(new Rect(Screen.width-ButtonS, 0,  ButtonS,ButtonS*1.4f), hang_ikon, Tool.button))
            {
                
                if(AudioListener.volume > 0){
                    AudioListener.volume = 0;
                }
                else
                {
                    AudioListener.volume = 1;
                }
            }

            if (GUI.Button(new Rect(Screen.width - ButtonS*2, 0, ButtonS, ButtonS * 1.4f), SCREEN, Tool.button))
            {

                Screen.fullScreen = !Screen.fullScreen;
            }

            if (GUI.Button(new Rect(0, (ButtonS * 2.5f), (ButtonS * 3.5f), ButtonS * 0.4f), "New Game", Tool.button))
            {
                // New Game clears the level, gold, game-over and end flags and resets Padlo.Target
                // to the origin. It then activates the storm and story camera objects and hides
                // the menu.
                Vihar.SetActive(true);
                CameraL.SetActive(true);
                gameObject.SetActive(false);
                CAMScript.Level_Index = 0;
                Goold.MyGoold = 0;
                CAMScript.gameover = false;
                jatekveg = false;
                Padlo.Target = new Vector3(0, 0, 0);
            }
            if (GUI.Button(new Rect(0, (ButtonS * 3f), (ButtonS * 3.5f), ButtonS * 0.4f), "Credits", Tool.button))
            {
                Menu.menuC = true;
            }
            if (GUI.Button(new Rect(0, (ButtonS * 3.5f), (ButtonS * 3.5f), ButtonS * 0.4f), "Go Maze website", Tool.button))
            {

                Application.OpenURL("http://studio.example/");
            }
            if (GUI.Button(new Rect(0, (ButtonS * 4f), (ButtonS * 3.5f), ButtonS * 0.4f), "Go Maze facebook", Tool.button))
            {

                Application.OpenURL("https://www.facebook.com/ExampleStudioPage/");

            }
            if (GUI.Button(new Rect(0, (ButtonS * 4.5f), (ButtonS * 3.5f), ButtonS * 0.4f), "Exit", Tool.button))
            {
                Application.Quit();
            }
            if (GUI.Button(new Rect(0, (Screen.height - ButtonS * 0.6f), Screen.width, ButtonS * 0.6f), Coffe, Tool.button))
            {

                Application.OpenURL("https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_BUTTON_ID");


            }
        }
        else
        {
            GUI.DrawTexture(new Rect(0, 0, (ButtonS * 3.5f), (ButtonS * 1.3f)), TMMLogo);
            // The credits page leaves Tool.label left-aligned, and CamLovecraft sets it back to
            // centred before drawing its own label.
            Tool.label.alignment = TextAnchor.MiddleLeft;

            GUI.DrawTexture(new Rect(0, (ButtonS*1.3f), Screen.width, Screen.height - (ButtonS*1.3f)), hatter);
            GUI.Label(new Rect((ButtonS/2), 0, Screen.width, Screen.height), "The Crew: Alex Example, Sam Sample Support: Jordan Demo.\n\nThis was a fun little game, and it was fun to make.But our main title\n\n\"Maze -The Angels Walk Silently\" is in development right\n\nnow.Support us on our website, on facebook, or on steam.\n\nOur goal is to make the best lovecraftian horror FPS ever made.\n\nSpread the word!If you(and the Old Ones) help us, it is going to happen!", Tool.label);
            if (GUI.Button(new Rect(0, (Screen.height - (ButtonS * 0.5f)), Screen.width, ButtonS * 0.4f), "Menu", Tool.button))
            {
                Menu.menuC = false;
            }

        }

        }
    }
}
