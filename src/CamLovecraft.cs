/*
 * Full-screen story screen drawn with IMGUI. Before Menu.jatekveg is set, it shows the tortenet
 * text and a Play button. Play activates the camera and avatar objects, hides this object and sets
 * the opening line of CAMScript.LovecraftSzoveg. Once the game has ended, it shows the closing
 * text and a Credits button instead.
 */
using UnityEngine;

public class CamLovecraft : MonoBehaviour
{


    public GUISkin GameGUI;
    public GUISkin Tool;
    public GameObject CameraF;
    public GameObject menuCam;
    public GameObject AvatarF;
    public TextAsset tortenet;



    void OnGUI()
    {
        //tablanagysag
        int ButtonS = (int)((Screen.height * (0.15f)) + 2);
        //gui,toolok meretezese
        Tool.box.fontSize = ButtonS / 2;
        // Font sizes scale with the screen. At 1080 pixels high, ButtonS is (int)(162 + 2) = 164,
        // which gives a box size of 82, a button size of 41 and a label size of 27.
        Tool.button.fontSize = ButtonS / 4;
        Tool.label.fontSize = ButtonS / 6;
        if (!Menu.jatekveg)
        {
            Tool.label.alignment = TextAnchor.MiddleCenter;
            GUI.Label(new Rect(0, 0, Screen.width, Screen.height), tortenet.ToString(), Tool.label);
            if (GUI.Button(new Rect(0, (Screen.height - (ButtonS * 0.5f)), Screen.width, ButtonS * 0.4f), "Play", Tool.button))
            {
                CameraF.SetActive(true);
                AvatarF.SetActive(true);

                gameObject.SetActive(false);
                CAMScript.LovecraftSzoveg = "„It really was a dream. \nBut now... \nAm I awake now? \nMy work...\nI must to finish my work.”";
            }
        }
        else
        {
            Tool.label.alignment = TextAnchor.MiddleCenter;
            GUI.Label(new Rect(0, 0, Screen.width, Screen.height), "„Was it a nightmare? Or are nightmares what we call reality?\n\n I had glanced behind the shadows for a mere moment…\n\n but I know I have uncovered nothing \n\nfrom what the slumbering horrors keep secret from us.\n\n\n My journey is just beginning!”", Tool.label);
            if (GUI.Button(new Rect(0, (Screen.height - (ButtonS * 0.5f)), Screen.width, ButtonS * 0.4f), "Credits", Tool.button))
            {
                // Credits sets the level back to 0 before saving, so the menu's Continue button
                // stays hidden after the save is reloaded. It then returns to the menu camera with
                // the credits page open.
                Menu.menuC = true;
                Menu.jatekveg = false;
                CAMScript.Level_Index = 0;
                SaverXML.Save_XML();
                menuCam.SetActive(true);
                gameObject.SetActive(false);
            }
        }

    }
}
