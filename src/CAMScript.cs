/*
 * Builds each level from a texture and draws the in-game GUI. Update notices when the static
 * Level_Index changes or halal is set. It then destroys the previous Arnyalak clones, calls
 * SaverXML.Save_XML, rebuilds through CreateLevel, and resets Avatar values and the Terkep_ and
 * Szem_ objects. CreateLevel turns each pixel into a cell five units apart, reading the colour
 * channels as codes. It also refills the static KBlock_list that BookV and Update use for random
 * placement. OnGUI sizes everything from the screen height and reads shared static flags to draw
 * its bars, gold count, texts and pause menu.
 */
using UnityEngine;
using System.Collections.Generic;

public class CAMScript : MonoBehaviour {

    public Texture2D[] LevelTexture;

    public GameObject Level;
    /// <summary>
    /// Index of the level last built. Starting at -1 makes the first Update build level
    /// Level_Index.
    /// </summary>
    private int BLevel_index = -1;
    public TextAsset[] AngolKonyvek;
    public TextAsset[] AngolSzovegek;

    public Texture2D ToolsTexture;
    public Texture2D GoldDagon;
    public Texture2D vegkonyv;
    public Texture2D EpelmStamina;
    public Texture2D EpelmCS;   
    public Texture2D StaminaCS;
    public Texture2D SzovegHatter;
    public Texture2D Szem;
    public Texture2D Terkep;

    public GUISkin ToolGS;
    public GUISkin GameGUI;
   
    public GameObject Avatar_;
    public GameObject SartObj;//követik a játék indulásakor
    public GameObject KonyvObj;
    public GameObject VegBlock;
    public GameObject Carnby;
    public GameObject jelenet;
    public GameObject SzemCam;
    public GameObject TerkepCam;
    public GameObject Szem_;
    public GameObject Terkep_;

    public GameObject BlockObjrc;
    public GameObject NBlockObjrc;
    public GameObject AjtoBlockObjrc;    
    public Material Wall1;
    public Material Wall2;
    public Material Wall3;
    public Material Wall4;
    public Material Wall5;
    public Material Wall6;
    public Material padlo1;
    public Material padlo2;
    public Material padlo3;

    Color32 Cel;
    Color32 Elore;
    Color32 Hatra;
    Color32 Jobra;
    Color32 Balra;


    /// <summary>
    /// World positions of cells that have every wall flag off and sit away from KonyvObj. Each
    /// CreateLevel rebuilds it.
    /// </summary>
    public static List<Vector3> KBlock_list = new List<Vector3>();

   
    /// <summary>
    /// Static so other code can change it; whenever it differs from BLevel_index, the next Update
    /// rebuilds.
    /// </summary>
    public static int Level_Index = 0;
    /// <summary>
    /// When true, the next Update rebuilds the current level, then sets it back to false.
    /// </summary>
    public static bool halal = false;
    public static bool NyKonyvGUI = false;

    public static bool gameover = false;

    void CreateLevel(int LevelIndex)
    {
       // A new list on each build, so positions from the last level are dropped.
       KBlock_list = new List<Vector3>();
        
        // On level 0 with no halal, whatever Level already holds is left alone. Destroy is
        // deferred, so the old level stays until the frame ends, beside the new one.
        if (LevelIndex > 0 || halal)
        {
            Destroy(Level);
            
        }

        Level = new GameObject("Level");
        #region jelenet létrehozása
        // The first pass only places KonyvObj and jelenet. KonyvObj's position is therefore final
        // before the second pass measures distances to it.
        for (int y = 0; y < LevelTexture[LevelIndex].height; y++)
        {
            for (int x = 0; x < LevelTexture[LevelIndex].width; x++)
            {
                // GetPixel returns a float Color. Storing it in Color32 turns each channel into a
                // 0-255 byte, which the codes below compare against.
                Cel = LevelTexture[LevelIndex].GetPixel(x, y);
                if (Cel.b == 50f && Cel.r == 0f) //zseníhely
                {
                    // Pixel (x, y) maps to world (x*5, 0, y*5); for example, pixel (3, 7) lands at
                    // (15, 0, 35).
                    KonyvObj.transform.position = new Vector3(x*5, 0, y*5);
                }

                // The colour (211, 200, 0) marks where jelenet goes, and the object is also
                // switched on.
                if (Cel.r == 211 && Cel.g == 200 && Cel.b == 0)
                {
                    jelenet.SetActive(true);
                    jelenet.transform.position = new Vector3(x * 5, 0, y * 5);
                }
                  
                
            }
        }
        #endregion

        for (int y = 0; y < LevelTexture[LevelIndex].height; y++)
        {
            for (int x = 0; x < LevelTexture[LevelIndex].width; x++)
            {
                Cel = LevelTexture[LevelIndex].GetPixel(x, y);
                ///-------Block létrehozása-------
                #region Textúrák ellenörzése
                //determnálja hogy van e block a pixel mellett, és ha nincs a blokknak nem generálja le a felsült oldalát      
                
                if (x > 0 && y > 0 && x < LevelTexture[LevelIndex].width && y < LevelTexture[LevelIndex].height)
                {
                     // Elore reads y+1, which is +z in the world; Hatra reads y-1, Jobra x+1 and
                     // Balra x-1. Pixels in row or column zero skip this step.
                     Elore = LevelTexture[LevelIndex].GetPixel(x, y+1);
                     Hatra = LevelTexture[LevelIndex].GetPixel(x, y-1);
                     Jobra = LevelTexture[LevelIndex].GetPixel(x+1, y);
                     Balra = LevelTexture[LevelIndex].GetPixel(x-1, y);
                }
                #endregion

                #region indul a jatekos
                if ((Cel.b == 50f && Cel.r == 255f))
                {//player kezdő pozícióját beállítja.
                    // Only x and z change, so Avatar_ keeps its current height. Padlo.Target and
                    // SartObj get the same cell at height 0.
                    Avatar_.transform.position = new Vector3(x * 5, Avatar_.transform.position.y, y * 5);
                   
                    Padlo.Target = new Vector3(x * 5, 0, y * 5); 
                    SartObj.transform.position = new Vector3(x * 5, 0, y * 5);
                }
#endregion
                ////TextúraKezelés////
                if (Cel.b == 0f || Cel.b == 50f)
                {                    
                    // Blue 0 or 50 makes a Block cell. That includes the KonyvObj pixel, the start
                    // pixel and door pixels (100, 0, 0), so each of those also gets a cell.
                    GameObject go = Instantiate(BlockObjrc);
                    go.transform.parent = Level.transform;
                    go.name = "Block_" + x + "_" + y;

                    go.transform.position = new Vector3(x * 5, 0, y * 5);

                    // Green picks the materials and Ter_tipus: 0 and 150 give Fojoso, 50 and 200
                    // give Szoba, 100 and 250 give Pince. Any other green keeps the prefab's
                    // values.
                    if (Cel.g == 0f)
                    {
                        go.GetComponent<Block>().FalMaterial = Wall1;
                        go.GetComponent<Block>().PadloMaterial = padlo1;
                        go.GetComponent<Block>().Ter_tipus = Block_Ter_tipus.Fojoso;                        
                    }
                    if (Cel.g == 50)
                    {
                        go.GetComponent<Block>().FalMaterial = Wall2;
                        go.GetComponent<Block>().PadloMaterial = padlo2;
                        go.GetComponent<Block>().Ter_tipus = Block_Ter_tipus.Szoba;                        
                    }
                    if (Cel.g == 100)
                    {
                        go.GetComponent<Block>().FalMaterial = Wall3;
                        go.GetComponent<Block>().PadloMaterial = padlo3;
                        go.GetComponent<Block>().Ter_tipus = Block_Ter_tipus.Pince;                        
                    }
                    if (Cel.g == 150)
                    {
                        go.GetComponent<Block>().FalMaterial = Wall4;
                        go.GetComponent<Block>().PadloMaterial =padlo2;
                        go.GetComponent<Block>().Ter_tipus = Block_Ter_tipus.Fojoso;
                    }
                    if (Cel.g == 200)
                    {
                        go.GetComponent<Block>().FalMaterial = Wall5;
                        go.GetComponent<Block>().PadloMaterial = Wall5;
                        go.GetComponent<Block>().Ter_tipus = Block_Ter_tipus.Szoba;
                    }
                    if (Cel.g == 250)
                    {
                        go.GetComponent<Block>().FalMaterial = Wall6;
                        go.GetComponent<Block>().PadloMaterial = padlo3;
                        go.GetComponent<Block>().Ter_tipus = Block_Ter_tipus.Pince;
                    }

                    #region ellenőrzések
                    if (x > 0 && y > 0 && x < LevelTexture[LevelIndex].width && y < LevelTexture[LevelIndex].height)
                    {
                        // A neighbour with blue 0 or 50 turns that side's wall flag off; otherwise
                        // the flag keeps the prefab's value.
                        if (Elore.b == 0f || Elore.b == 50f)
                        {
                            go.GetComponent<Block>().Elore = false;
                        }
                        if (Hatra.b == 0f || Hatra.b == 50f)
                        {
                            go.GetComponent<Block>().Hatra = false;
                        }
                        if (Jobra.b == 0f || Jobra.b == 50f)
                        {
                            go.GetComponent<Block>().Jobra = false;
                        }
                        if (Balra.b == 0f || Balra.b == 50f)
                        {
                            go.GetComponent<Block>().Balra = false;
                        }
                        
                    }
                    #endregion
                     #region KonyvLista
                    // A cell qualifies only when all four flags are off and it is more than 10
                    // units, two cells, from KonyvObj. Any pixel with blue 50 or red 255 is left
                    // out. Block.Start has not run yet, and it does not change these flags.
                    if (!go.GetComponent<Block>().Elore && !go.GetComponent<Block>().Hatra && !go.GetComponent<Block>().Jobra &&
                        !go.GetComponent<Block>().Balra && Vector3.Distance(KonyvObj.transform.position, go.transform.position) > 10 &&
                        Cel.b != 50 && Cel.r != 255)
                    {
                        KBlock_list.Add(go.transform.position);
                    }
                    #endregion
                }
                ///NormalBlock////
                if (Cel.b == 255)
                {
                    // Blue 255 places an NBlockObjrc copy with no further setup.
                    GameObject go2 = Instantiate(NBlockObjrc);
                    go2.transform.parent = Level.transform;
                    go2.name = "NBlock_" + x + "_" + y;

                    go2.transform.position = new Vector3(x * 5, 0, y * 5);
                }
                if (Cel.r == 100 && Cel.g == 0 && Cel.b == 0)
                {
                    GameObject go3 = Instantiate(AjtoBlockObjrc);
                    go3.transform.parent = Level.transform;
                    go3.name = "Ajto_" + x + "_" + y;

                    go3.transform.position = new Vector3(x * 5, 0, y * 5);

                    // The door turns 90 degrees when the Elore neighbour has blue 0, or has blue
                    // 50 with Hatra at 0, or when Hatra has blue 50. Otherwise it keeps 0.
                    if (Elore.b == 0f || (Elore.b == 50f && Hatra.b == 0) || Hatra.b == 50f)
                    {
                            go3.transform.eulerAngles = new Vector3(0, 90, 0);
                    }
                }
                
            }
        }
        
        
    }
	// Use this for initialization
	void Start () 
    {
        // timeScale is global and carries over when a scene loads, so leaving a level through the
        // pause menu would otherwise start the next one frozen.
        Time.timeScale = 1f;
	}
	
	// Update is called once per frame
	void Update () 
    {
        // This runs on the first frame, after any change to Level_Index, and whenever halal is
        // set.
        if (BLevel_index != Level_Index||halal)//Új szint 
        {
            // Past the last level the menu scene opens with the ending text.
            if (Level_Index == LevelTexture.Length)
            {
                // Returning here skips the rebuild, which would otherwise index LevelTexture one
                // past its end.
                Menu.jatekveg = true;
                Application.LoadLevel(0);
                return;
            }
            // The Arnyalak clones are destroyed and the array set to null, so the next BookV click
            // starts a new set.
            if (BookV.arnyalakok!=null)
            {
                for (int i = 0; i < BookV.arnyalakok.Length; i++)
                {
                    Destroy(BookV.arnyalakok[i]);
                }
            }
            BookV.arnyalakok = null;
            SaverXML.Save_XML();//---------------------ment------------
            KonyvObj.transform.position = new Vector3(0, 0, 0);
            VegBlock.transform.position = new Vector3(0, 0, 0);
            VegBlock.SetActive(false);
            BookV.Konyv_felszedve = false;
            // CreateLevel must run before Terkep_ and Szem_ are placed, because it refills
            // KBlock_list; with an empty list those lookups would throw.
            CreateLevel(Level_Index);
            
                BLevel_index = Level_Index;
                NyKonyvGUI = false;
                // Levels 4, 5 and 7 set their text from AngolSzovegek; other levels keep whatever
                // text is already set.
                if (Level_Index == 4)
                {
                    LovecraftSzoveg = AngolSzovegek[0].ToString();
                }
                if (Level_Index == 5)
                {
                    LovecraftSzoveg = AngolSzovegek[1].ToString();
                }
                if (Level_Index == 7)
                {
                    LovecraftSzoveg = AngolSzovegek[2].ToString();
                }
                halal = false;
                Carnby.SetActive(false);
                //-------epelme---Stamina---
                Avatar.Epelme=100f;
                // Both bars restart at 100, which OnGUI draws at full width.
                Avatar.Stamina= 100f;
                Avatar.Megy = 0;
                
                // Terkep_ and Szem_ go to random cells from KBlock_list. Their cameras stay off
                // until the player turns them on with the matching buttons.
                Terkep_.SetActive(true);
                Terkep_.transform.position = KBlock_list[Random.Range(0, KBlock_list.Count)];
                Szem_.SetActive(true);
                Szem_.transform.position = KBlock_list[Random.Range(0, KBlock_list.Count)];
                TerkepCam.SetActive(false);
                SzemCam.SetActive(false);
        }
        if (Input.GetKeyDown("l"))
        {
            // L raises Level_Index, so the next Update builds the next level. K sets Megy to 3 and
            // Epelme to 0, and G adds one to MyGoold.
            Level_Index += 1;
        }
        if (Input.GetKeyDown("k"))
        {
           
            Avatar.Megy = 3;
            Avatar.Epelme = 0;
        }
        if (Input.GetKeyDown("g"))
        {
            Goold.MyGoold += 1;
        }
        // Escape toggles pause through timeScale, except when gameover is set.
        if (Input.GetKeyDown(KeyCode.Escape) && !gameover)
        {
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
    
    public static string LovecraftSzoveg=string.Empty;
    void OnGUI()
    {
        #region GUI Size setting
        // MGUi is 15 percent of the screen height plus 2. At a height of 1000 it is 152, the
        // bottom strip starts at y 850 and the font sizes are 76, 38 and 25. A bar is 2*MGUi wide
        // at a value of 100, so 304 pixels, and 152 pixels at 50.
        int MGUi = (int)((Screen.height * 0.15f)+2);
        int GUI_posY = (int)(Screen.height - (Screen.height * 0.15f));
        //GUI méretezése
        ToolGS.box.fontSize = MGUi / 2;
        ToolGS.button.fontSize = MGUi / 4;
        GameGUI.box.fontSize = MGUi / 6;
        GameGUI.button.fontSize = MGUi / 6;
        GameGUI.label.fontSize = MGUi / 6;
        #endregion

        //store keeper háttér
        GUI.DrawTexture(new Rect(0f, GUI_posY, Screen.width, MGUi), ToolsTexture);
        //arany
        GUI.Box(new Rect(Screen.width - (MGUi * 4) - (((MGUi - (MGUi / 2.5f)) / 2)) + (MGUi - (MGUi / 2.5f)), GUI_posY + MGUi / 5, MGUi * 2.5f - (MGUi / 2.5f), MGUi - (MGUi / 2.5f)), string.Empty + Goold.MyGoold, ToolGS.box);
        // The GoldDagon icon sits MGUi*4 from the right edge, with the count box drawn to its
        // right.
        GUI.DrawTexture(new Rect(Screen.width - (MGUi * 4), GUI_posY + MGUi / 5, MGUi - (MGUi / 2.5f), MGUi - (MGUi / 2.5f)), GoldDagon);
        #region konyv megvalasztas GUI
        // Once Konyv_felszedve is set, the vegkonyv icon also works as a button that reopens the
        // AngolKonyvek text.
        if (BookV.Konyv_felszedve)
        {
            GUI.DrawTexture(new Rect(Screen.width - (MGUi * 4.6f), GUI_posY + MGUi / 5, MGUi - (MGUi / 2.5f), MGUi - (MGUi / 2.5f)), vegkonyv);
            if (GUI.Button(new Rect(Screen.width - (MGUi * 4.6f), GUI_posY + MGUi / 5, MGUi - (MGUi / 2.5f), MGUi - (MGUi / 2.5f)), string.Empty, ToolGS.button))
            {
                NyKonyvGUI = true;
            }
        }
        #endregion
        
        //#-------epelmestamina

        //epelme keret
        GUI.DrawTexture(new Rect(MGUi / 4, GUI_posY + 10, MGUi / 1.5f, MGUi - 20), EpelmStamina);
        //brojbar box
        GUI.Box(new Rect(MGUi / 4 + MGUi / 1.5f - 2, GUI_posY + MGUi / 5 - 2, (MGUi * 2) + 4, (MGUi - (MGUi / 2.5f)) + 4f), string.Empty, ToolGS.box);
        //epelme animacio
        GUI.DrawTexture(new Rect(MGUi / 4 + MGUi / 1.5f, GUI_posY + MGUi / 5, ((MGUi * 2) / 100f) * Avatar.Epelme, MGUi / 5), EpelmCS);
        
        //sttamina barb und animácio
        GUI.DrawTexture(new Rect(MGUi / 4 + MGUi / 1.5f, Screen.height - (MGUi / 5) - (MGUi / 5), ((MGUi * 2) / 100f) * Avatar.Stamina, MGUi / 5), StaminaCS);
        //end  epelmestamina----------
        //#--Terkep és szem
        #region Szem és terkép GUI
        if (!Szem_.active)
        {
            // This button shows only while Szem_ is inactive. It toggles SzemCam and turns
            // TerkepCam off, so the two buttons never leave both cameras on.
            if (GUI.Button(new Rect(Screen.width - (MGUi / 2), 0, MGUi / 2, MGUi / 2), string.Empty, ToolGS.button))
            {
                if (!SzemCam.active)
                {
                    SzemCam.SetActive(true);
                    TerkepCam.SetActive(false);
                }
                else
                {
                    SzemCam.SetActive(false);
                }
            }
            // The icon is drawn after the button, so it appears on top of it.
            GUI.DrawTexture(new Rect(Screen.width - (MGUi / 2), 0, MGUi / 2, MGUi / 2), Szem);
        }
        if (!Terkep_.active)
        {

            if (GUI.Button(new Rect(Screen.width - (MGUi / 2), MGUi / 2, MGUi / 2, MGUi / 2), string.Empty, ToolGS.button))
            {
                if (!TerkepCam.active)
                {
                    TerkepCam.SetActive(true);
                    SzemCam.SetActive(false);
                }
                else
                {
                    TerkepCam.SetActive(false);
                }
            }
            GUI.DrawTexture(new Rect(Screen.width - (MGUi / 2), MGUi / 2, MGUi / 2, MGUi / 2), Terkep);

        }
#endregion
        //#--Lovecraft szöveg--------
        if (LovecraftSzoveg != string.Empty)
        {
            // The text stays on screen while LovecraftSzoveg is not empty; OnGUI never clears it.
            GUI.DrawTexture(new Rect(0, 0, Screen.width, MGUi * 2.5f), SzovegHatter); 
            GUI.Label(new Rect(0, 0, Screen.width, MGUi * 2.5f), LovecraftSzoveg, GameGUI.label);
        }

        if (NyKonyvGUI)
        {
            // AngolKonyvek needs an entry for every Level_Index that the game reaches.
            GUI.Box(new Rect(0, 0, Screen.width, MGUi * 2.5f), AngolKonyvek[Level_Index].ToString(), GameGUI.box);
            if (GUI.Button(new Rect(Screen.width / 2 - MGUi, MGUi * 2, MGUi * 2, MGUi * 0.4f), "OK", GameGUI.button))
            {
                  NyKonyvGUI = false;
            }
        }

        #region Pause Game
        // A timeScale of 0 covers both pause and game over. With gameover set, the Resume button
        // is replaced by a full-screen SzovegHatter and a Game Over box.
        if (Time.timeScale == 0)
        {
            if (!gameover)
            {
                if (GUI.Button(new Rect(0f, (Screen.height / 2) - MGUi * 0.5f, Screen.width, MGUi * 0.4f), "Resume", ToolGS.button))
                {
                    Time.timeScale = 1f;
                }
            }
            else
            {
                GUI.DrawTexture(new Rect(0f, 0, Screen.width, Screen.height), SzovegHatter); 
                GUI.Box(new Rect(0f, MGUi * 2.5f, (Screen.width / 2) + MGUi, MGUi * 0.4f), "Game Over", ToolGS.box); 
            }
            if (GUI.Button(new Rect(0f, (Screen.height / 2) - MGUi * 0.5f + MGUi / 2, Screen.width, MGUi * 0.4f), "Main Menu", ToolGS.button))
            {                
                // timeScale is not reset before scene 0 loads.
                Application.LoadLevel(0);
            }
            if (GUI.Button(new Rect(0f, (Screen.height / 2) - MGUi * 0.5f + MGUi, Screen.width, MGUi * 0.4f), "Exit Game", ToolGS.button))
            {
                Application.Quit();
            }
        }
        #endregion
        
    }

}
