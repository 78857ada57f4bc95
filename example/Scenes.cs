/*
 * Builds the two scenes in code for the engine. Register stores MenuScene and LevelScene as scenes
 * 0 and 1, and Engine.Load empties the object list and runs one of them. Each builder creates
 * objects, adds scripts and fills their fields, leaving objects inactive where their scripts
 * should not run yet, since a frame only handles scripts on active objects. MakeBlock builds the
 * level cell as a prefab kept outside the scene for cloning, while Art, Sound and Text make named
 * placeholder assets or read text files.
 */
using System.IO;
using UnityEngine;

/// <summary>
/// The host's two scenes, built in code with the objects and fields that the editor's scenes hold.
/// Art is blank placeholder objects with names.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // The array index is the scene number passed to Engine.Load and Application.LoadLevel, so
        // the order must stay menu first, then level.
        Engine.Scenes = new System.Action[] { MenuScene, LevelScene };
    }

    /// <summary>Scene 0: the main menu, the story screen and the prologue room.</summary>
    public static void MenuScene()
    {
        // The Menu script lives on this object, which is also handed to the story script as
        // menuCam.
        GameObject menuCamera = new GameObject("MenuCamera");
        Menu menu = menuCamera.AddComponent<Menu>();
        menu.GameGUI = new GUISkin();
        menu.Tool = new GUISkin();
        menu.Logo = Art("Logo");
        menu.TMMLogo = Art("TMMLogo");
        menu.Coffe = Art("Coffe");
        menu.hatter = Art("hatter");
        menu.AUDON = Art("AUDON");
        menu.AUDOFF = Art("AUDOFF");
        menu.SCREEN = Art("SCREEN");
        GameObject feny = new GameObject("MenuFeny");
        feny.AddComponent<MenuFeny>();
        menu.Vihar = new GameObject("Vihar");
        // Vihar, the prologue avatar, its camera and the story object all start inactive; none of
        // their scripts start, update or draw until something activates them.
        menu.Vihar.SetActive(false);

        GameObject avatar = MakeAvatar();
        avatar.SetActive(false);
        GameObject camera = MakeCamera(avatar);
        CamScriptNull hud = camera.AddComponent<CamScriptNull>();
        hud.ToolsTexture = Art("ToolsTexture");
        hud.GoldDagon = Art("GoldDagon");
        hud.vegkonyv = Art("vegkonyv");
        hud.EpelmStamina = Art("EpelmStamina");
        hud.EpelmCS = Art("EpelmCS");
        hud.StaminaCS = Art("StaminaCS");
        hud.SzovegHatter = Art("SzovegHatter");
        hud.ForgTexture = Art("ForgTexture");
        hud.ToolGS = new GUISkin();
        hud.GameGUI = new GUISkin();
        hud.AngolKonyv = Text("prologue.txt");
        camera.SetActive(false);

        menu.CameraL = new GameObject("Story");
        CamLovecraft story = menu.CameraL.AddComponent<CamLovecraft>();
        story.GameGUI = new GUISkin();
        story.Tool = new GUISkin();
        story.CameraF = camera;
        story.menuCam = menuCamera;
        story.AvatarF = avatar;
        story.tortenet = Text("story.txt");
        menu.CameraL.SetActive(false);

        GameObject pentagram = new GameObject("pentagram");
        pentagram.AddComponent<Collider>();
        // At (10, 0, 0), the same spot as floor tile Padlo_2_0 below; once active, its collider
        // touches any active collider less than 2 units away on x and z.
        pentagram.transform.position = new Vector3(10, 0, 0);
        pentagram.SetActive(false);
        GameObject konyv = new GameObject("Konyv");
        konyv.AddComponent<NullBookV>().pentagram = pentagram;
        konyv.AddComponent<Renderer>();
        konyv.AddComponent<AudioSource>().clip = Sound("book");
        konyv.transform.position = new Vector3(5, 0, 5);
        // A 3 by 2 grid of tiles 5 units apart: x runs 0, 5, 10 and z runs 0, 5, so Padlo_1_1 lies
        // at (5, 0, 5) under the book.
        for (int x = 0; x < 3; x++)
        {
            for (int y = 0; y < 2; y++)
            {
                GameObject tile = new GameObject("Padlo_" + x + "_" + y);
                tile.AddComponent<Renderer>();
                tile.AddComponent<Padlo>();
                tile.transform.position = new Vector3(x * 5, 0, y * 5);
            }
        }
        // The menu light's animation event.
        Engine.Send(feny, "SartMenu");
    }

    /// <summary>Scene 1: CAMScript builds each level from its map.</summary>
    public static void LevelScene()
    {
        GameObject avatar = MakeAvatar();
        GameObject camera = MakeCamera(avatar);
        CAMScript level = camera.AddComponent<CAMScript>();
        level.LevelTexture = new Texture2D[8];
        level.AngolKonyvek = new TextAsset[8];
        // Texture i and book i share an index: level3.png from the Levels folder pairs with
        // book3.txt. Load flips the PNG rows, so GetPixel(0, 0) reads the image's bottom-left
        // pixel.
        for (int i = 0; i < 8; i++)
        {
            level.LevelTexture[i] = Texture2D.Load(Path.Combine(System.AppContext.BaseDirectory, "Levels", "level" + i + ".png"));
            level.AngolKonyvek[i] = Text("book" + i + ".txt");
        }
        level.AngolSzovegek = new TextAsset[] { Text("thought0.txt"), Text("thought1.txt"), Text("thought2.txt") };
        level.ToolsTexture = Art("ToolsTexture");
        level.GoldDagon = Art("GoldDagon");
        level.vegkonyv = Art("vegkonyv");
        level.EpelmStamina = Art("EpelmStamina");
        level.EpelmCS = Art("EpelmCS");
        level.StaminaCS = Art("StaminaCS");
        level.SzovegHatter = Art("SzovegHatter");
        level.Szem = Art("Szem");
        level.Terkep = Art("Terkep");
        level.ToolGS = new GUISkin();
        level.GameGUI = new GUISkin();
        level.Avatar_ = avatar;

        level.VegBlock = new GameObject("Blockk_Pajaveg");
        level.VegBlock.AddComponent<Collider>();
        level.VegBlock.SetActive(false);
        level.Carnby = new GameObject("Carnby");
        level.jelenet = new GameObject("jelenet");
        level.jelenet.SetActive(false);
        level.SartObj = new GameObject("Start");
        level.Szem_ = new GameObject("Szem");
        // Felvesz deactivates its object on OnMouseDown, so the host's "tap Szem" picks up the
        // eye, after which Engine.Find no longer sees it.
        level.Szem_.AddComponent<Felvesz>();
        level.Terkep_ = new GameObject("Terkep");
        level.Terkep_.AddComponent<Felvesz>();
        level.SzemCam = new GameObject("SzemCam");
        level.SzemCam.SetActive(false);
        level.TerkepCam = new GameObject("TerkepCam");
        level.TerkepCam.SetActive(false);
        level.Level = new GameObject("Level");

        GameObject shade = new GameObject("Arnyalak");
        shade.AddComponent<Arnyalak>().Avatar_ = avatar;
        shade.AddComponent<AudioSource>();
        // A trigger: once active, while another active collider stays within 2 units on x and z,
        // both objects get OnTriggerStay every frame instead of a single OnCollisionEnter.
        shade.AddComponent<Collider>().isTrigger = true;
        shade.SetActive(false);
        level.KonyvObj = new GameObject("Konyv");
        BookV book = level.KonyvObj.AddComponent<BookV>();
        book.VegBlock = level.VegBlock;
        book.Arnyalak = shade;
        book.Carnby = level.Carnby;
        level.KonyvObj.AddComponent<Renderer>();
        level.KonyvObj.AddComponent<AudioSource>().clip = Sound("book");

        level.Wall1 = new Material { name = "Wall1" };
        level.Wall2 = new Material { name = "Wall2" };
        level.Wall3 = new Material { name = "Wall3" };
        level.Wall4 = new Material { name = "Wall4" };
        level.Wall5 = new Material { name = "Wall5" };
        level.Wall6 = new Material { name = "Wall6" };
        level.padlo1 = new Material { name = "padlo1" };
        level.padlo2 = new Material { name = "padlo2" };
        level.padlo3 = new Material { name = "padlo3" };
        // These three are prefabs kept out of Engine.Objects, so they never get frames. Cloning
        // one remaps any field that points into its own hierarchy to the matching part of the
        // clone.
        level.BlockObjrc = MakeBlock();
        level.NBlockObjrc = Engine.Prefab(new GameObject("NBlock"));
        level.AjtoBlockObjrc = Engine.Prefab(new GameObject("Ajto"));
    }

    /// <summary>A map cell: four walls 2.5 units out on their sides, a floor tile, and props by kind.</summary>
    static GameObject MakeBlock()
    {
        GameObject go = new GameObject("Block");
        Block block = go.AddComponent<Block>();
        block.Elore = block.Hatra = block.Jobra = block.Balra = true;
        // Walls stand 2.5 units from the centre, so cells 5 units apart meet at a shared wall
        // plane, e.g. x = 2.5 between cells at x 0 and x 5.
        block.OElore = Part(go, "Elore", new Vector3(0, 0, 2.5f));
        block.OHatra = Part(go, "Hatra", new Vector3(0, 0, -2.5f));
        block.OJobra = Part(go, "Jobra", new Vector3(2.5f, 0, 0));
        block.OBalra = Part(go, "Balra", new Vector3(-2.5f, 0, 0));
        block.OPadlo = Part(go, "Padlo", new Vector3(0, 0, 0));
        block.OPadlo.AddComponent<Padlo>();

        GameObject chest = new GameObject("Lada");
        Part(chest, "Arany", new Vector3(0, 0, 0)).AddComponent<Goold>();
        GameObject shelf = new GameObject("Polc");
        Part(shelf, "Csapok", new Vector3(0, 0, 0)).AddComponent<CSAPOK>();
        GameObject barrel = new GameObject("Hordo");
        Engine.Prefab(chest);
        Engine.Prefab(shelf);
        Engine.Prefab(barrel);
        // The same prefab may sit in several arrays: the chest is in three room lists, and the
        // shelf and the barrel are each in two lists. Several lists are empty.
        block.Bolck_object_szoba_Fullos = new[] { chest };
        block.Bolck_object_szoba_Sarok = new[] { chest };
        block.Bolck_object_szoba_Falnal = new[] { chest, shelf };
        block.Bolck_object_szoba_Fojosoban = new GameObject[0];
        block.Bolck_object_szoba_Beugro = new GameObject[0];
        block.Bolck_object_pince_Fullos = new[] { barrel };
        block.Bolck_object_pince_Sarok = new GameObject[0];
        block.Bolck_object_pince_Falnal = new[] { shelf, barrel };
        block.Bolck_object_pince_Fojosoban = new GameObject[0];
        block.Bolck_object_pince_Beugro = new GameObject[0];
        return Engine.Prefab(go);
    }

    static GameObject Part(GameObject parent, string name, Vector3 place)
    {
        GameObject part = new GameObject(name);
        part.AddComponent<Renderer>();
        part.transform.position = place;
        // Parenting is what carries a part along: Remove and Clone walk transform.children, so
        // without this link a part would stay in the scene and be left out of clones.
        part.transform.parent = parent.transform;
        return part;
    }

    static GameObject MakeAvatar()
    {
        // The Collider puts the avatar in the frame's contact checks, e.g. with the pentagram, the
        // shade and VegBlock when they are active.
        GameObject go = new GameObject("lovecraft2");
        Avatar avatar = go.AddComponent<Avatar>();
        go.AddComponent<AudioSource>();
        go.AddComponent<Rigidbody>();
        go.AddComponent<Collider>();
        avatar.jaras_hang = Sound("step");
        avatar.futas_hang = Sound("run");
        avatar.arany_hang = Sound("gold");
        avatar.szivd_hang = Sound("heartbeat");
        avatar.halal_hang = Sound("death");
        avatar.Arnyalak = new GameObject("Arnyalakok");
        return go;
    }

    /// <summary>The camera above the avatar, following it, with its turn buttons and music.</summary>
    static GameObject MakeCamera(GameObject avatar)
    {
        GameObject camera = new GameObject("Camera");
        camera.transform.position = new Vector3(0, 20, 0);
        camera.transform.eulerAngles = new Vector3(60, 0, 0);
        ForgP_CAM turn = camera.AddComponent<ForgP_CAM>();
        turn.Avatar = avatar;
        turn.ForgTexture = Art("ForgTexture");
        turn.ToolGS = new GUISkin();
        turn.NC = Sound("music");
        camera.AddComponent<AudioSource>();
        return camera;
    }

    static Texture2D Art(string name)
    {
        // Only the name matters: GUI records a texture's name as the call's text, so "show" lists
        // it and "button ToolsTexture" can click a texture button.
        return new Texture2D(1, 1) { name = name };
    }

    static AudioClip Sound(string name)
    {
        return new AudioClip { name = name };
    }

    static TextAsset Text(string file)
    {
        // Files come from the Texts folder beside the program. Trim drops surrounding whitespace
        // such as a final newline, and a missing file throws while the scene is being built.
        return new TextAsset(File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "Texts", file)).Trim());
    }
}
