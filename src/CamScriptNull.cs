/*
 * Draws the in-game HUD with IMGUI and handles pausing. Update flips Time.timeScale between 1 and
 * 0 on Escape, and OnGUI shows the pause buttons whenever the scale is 0, so both paths depend on
 * that one value. The bottom bar shows the gold count, the picked-up book button and two bars
 * scaled from Avatar.Epelme and Avatar.Stamina. The book panel and the CAMScript.LovecraftSzoveg
 * text share the top strip.
 */
using UnityEngine;

public class CamScriptNull : MonoBehaviour {

    public Texture2D ToolsTexture;
    public Texture2D GoldDagon;
    public Texture2D vegkonyv;
    public Texture2D EpelmStamina;
    public Texture2D EpelmCS;
    public Texture2D StaminaCS;
    public Texture2D SzovegHatter;
    public Texture2D ForgTexture;
    public GUISkin ToolGS;
    public GUISkin GameGUI;
    public TextAsset AngolKonyv;


    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Any scale other than exactly 1 is set to 1, so a time scale set elsewhere is
            // overwritten on the next Escape press.
            if (Time.timeScale == 1)
            {
                Time.timeScale = 0;
            }
            else
            {
                Time.timeScale = 1;
            }
        }
    }

    void OnGUI()
    {
        //tablanagysag
        int ButtonS = (int)((Screen.height * (0.15f)) + 2);
        //alsotabla
        int GUI_posY = Screen.height - (int)(Screen.height * 0.15f);
        //gui,toolok meretezese
        ToolGS.box.fontSize = ButtonS / 2;
        ToolGS.button.fontSize = ButtonS / 4;
        ToolGS.label.fontSize = ButtonS / 4;

        GameGUI.box.fontSize = ButtonS / 6;
        GameGUI.button.fontSize = ButtonS / 6;
        GameGUI.label.fontSize = ButtonS / 6;
        //tabla
        GUI.DrawTexture(new Rect(0, GUI_posY, Screen.width, ButtonS), ToolsTexture);
        //pont tabla
        GUI.Box(new Rect(Screen.width - ((4 * ButtonS) + ((ButtonS - (ButtonS / 2.5f)) / 2)) + (ButtonS - 40), (GUI_posY + ButtonS / 5), ((2.5f * ButtonS) - (ButtonS / 2.5f)), (ButtonS - (ButtonS / 2.5f))), string.Empty + Goold.MyGoold, ToolGS.box);
        GUI.DrawTexture(new Rect(Screen.width - (4 * ButtonS), (GUI_posY + ButtonS / 5), (ButtonS - (ButtonS / 2.5f)), (ButtonS - (ButtonS / 2.5f))), GoldDagon);
        //konyvtabla

        if (BookV.Konyv_felszedve)
        {
            //konyv
            GUI.DrawTexture(new Rect(Screen.width - ButtonS * 4.6f, (GUI_posY + ButtonS / 5), (ButtonS - (ButtonS / 2.5f)), (ButtonS - (ButtonS / 2.5f))), vegkonyv);
            //konyv gomb
            if (GUI.Button(new Rect(Screen.width - ButtonS * 4.6f, (GUI_posY + ButtonS / 5), (ButtonS - (ButtonS / 2.5f)), (ButtonS - (ButtonS / 2.5f))), string.Empty, ToolGS.button))
            {
                CAMScript.NyKonyvGUI = true;
            }
        }

        //epelme:foglaltsag tabla
        GUI.DrawTexture(new Rect(ButtonS / 4, (GUI_posY + 10), ButtonS / 1.5f, ButtonS - (ButtonS / 5)), EpelmStamina);
        //staminacsik
        GUI.Box(new Rect((ButtonS / 4) + ButtonS / 1.5f - 2, GUI_posY + (ButtonS / 5) - 2, ((2 * ButtonS) + 4), ButtonS - (ButtonS / 2.5f) + 4), string.Empty, ToolGS.box);

        // Bar width is 2 * ButtonS / 100 per point, so a value of 100 fills 2 * ButtonS. With
        // ButtonS at 164, a value of 50 gives 164 pixels.
        GUI.DrawTexture(new Rect((ButtonS / 4) + ButtonS / 1.5f, (GUI_posY + (ButtonS / 5)), (2 * ButtonS / 100f) * Avatar.Epelme, (ButtonS / 5)), EpelmCS);
        // The stamina bar is placed 2 * ButtonS / 5 above the bottom of the screen rather than
        // from GUI_posY. With ButtonS at 164 it starts 64 pixels up, below the Epelme bar.
        GUI.DrawTexture(new Rect((ButtonS / 4) + ButtonS / 1.5f, (Screen.height - (ButtonS / 5) - (ButtonS / 5)), ((2 * ButtonS) / 100f) * Avatar.Stamina, ButtonS / 5), StaminaCS);
        //KONYV
        if (CAMScript.NyKonyvGUI)
        {
            GUI.Box(new Rect(0, 0, Screen.width, (ButtonS * 2.5f)), AngolKonyv.ToString(), GameGUI.box);
            // OK closes the book panel and replaces the top-strip text. That text is non-empty, so
            // it is drawn in the same strip from then on.
            if (GUI.Button(new Rect((Screen.width / 2) - ButtonS, (ButtonS * 2), (ButtonS * 2), ButtonS * 0.4f), "OK", GameGUI.button))
            {
                CAMScript.NyKonyvGUI = false;
                CAMScript.LovecraftSzoveg = "„Something happened. I can feel it. A gate opened? Is this my way out? I must find it!” ";
            }

        }

        //Lovecraft szoveg

        if (CAMScript.LovecraftSzoveg != string.Empty)
        {
            // An empty CAMScript.LovecraftSzoveg hides the strip. This class only ever sets it to
            // text.
            GUI.DrawTexture(new Rect(0, 0, Screen.width, (ButtonS * 2.5f)), SzovegHatter);
            GUI.Label(new Rect(0, 0, Screen.width, (ButtonS * 2.5f)), CAMScript.LovecraftSzoveg, GameGUI.label);
        }
        //forgatom


        int HatarAd = ButtonS / 4;
        // HatarAd, a quarter of ButtonS, trims the texture on its left so it sits in the right
        // corner of the bar.
        GUI.DrawTexture(new Rect(Screen.width - ButtonS + (HatarAd), GUI_posY, ButtonS - HatarAd, ButtonS), ForgTexture);


        //pause menu
        if (Time.timeScale == 0)
        {
            // The three pause buttons are stacked half a ButtonS apart around mid-screen. Main
            // Menu loads scene 0 while the time scale is still 0, and Menu.Start sets it back to
            // 1.
            if (GUI.Button(new Rect(0, (Screen.height / 2 - (ButtonS * 0.5f)), Screen.width, ButtonS * 0.4f), "Resume", ToolGS.button))
            {
                Time.timeScale = 1;
            }
            if (GUI.Button(new Rect(0, (Screen.height / 2 - (ButtonS * 0.5f) + ButtonS / 2), Screen.width, ButtonS * 0.4f), "Main Menu", ToolGS.button))
            {
                Application.LoadLevel(0);
            }
            if (GUI.Button(new Rect(0, (Screen.height / 2 - (ButtonS * 0.5f) + ButtonS), Screen.width, ButtonS * 0.4f), "Exit Game", ToolGS.button))
            {
                Application.Quit();
            }
        }
    }

}
