/*
 * Sets up one grid cell of the level when it starts. It paints its four wall objects with
 * FalMaterial and its floor with PadloMaterial, then destroys each wall whose flag is false. It
 * classifies the cell by the walls that remain and turns that into a facing in degrees. On a
 * random roll it spawns one prefab from the Szoba or Pince list that matches Ter_tipus and the
 * shape. CAMScript fills in the flags, materials and Ter_tipus right after instantiating the cell,
 * before Start runs.
 */
using UnityEngine;


public class Block : MonoBehaviour
{

    /// <summary>
    /// Prefab lists for Szoba cells, one per cell shape; Start picks one entry at random from the
    /// list that matches the shape.
    /// </summary>
    public GameObject[] Bolck_object_szoba_Fullos;
    public GameObject[] Bolck_object_szoba_Sarok;
    public GameObject[] Bolck_object_szoba_Fojosoban;
    public GameObject[] Bolck_object_szoba_Falnal;
    public GameObject[] Bolck_object_szoba_Beugro;

    /// <summary>
    /// Pince lists may be left empty, because each Pince branch checks the list's length before it
    /// picks an entry.
    /// </summary>
    public GameObject[] Bolck_object_pince_Fullos;
    public GameObject[] Bolck_object_pince_Sarok;
    public GameObject[] Bolck_object_pince_Fojosoban;
    public GameObject[] Bolck_object_pince_Falnal;
    public GameObject[] Bolck_object_pince_Beugro;
    
    /// <summary>
    /// Start derives these from the wall flags. When all four walls stand no case matches, so they
    /// keep their serialized values.
    /// </summary>
    public Block_E_Tipusok Block_Elhelyezked;
    public Block_Orientacio orientacio;
    public Block_Ter_tipus Ter_tipus;

    public Material FalMaterial;
    public Material PadloMaterial;

    public GameObject OElore;
    public GameObject OHatra;
    public GameObject OJobra;
    public GameObject OBalra;
    public GameObject OPadlo;

    /// <summary>
    /// True keeps the wall object on that side; Start destroys each wall whose flag is false.
    /// </summary>
    public bool Elore;
    public bool Hatra;
    public bool Jobra;
    public bool Balra;

    public Renderer rend;

    void Start()
    {
        // Each of the five child objects needs a Renderer. The shared rend field is reused and
        // ends up holding the floor's renderer.
        rend = OElore.GetComponent<Renderer>();
        rend.material = FalMaterial;

        rend = OHatra.GetComponent<Renderer>();
        rend.material = FalMaterial;

        rend = OJobra.GetComponent<Renderer>();
        rend.material = FalMaterial;

        rend = OBalra.GetComponent<Renderer>();
        rend.material = FalMaterial;

        rend = OPadlo.GetComponent<Renderer>();
        rend.material = PadloMaterial;

        if (!Elore)
        {
            Destroy(OElore);
        }
        if (!Hatra)
        {
            Destroy(OHatra);
        }
        if (!Jobra)
        {
            Destroy(OJobra);
        }
        if (!Balra)
        {
            Destroy(OBalra);
        }
        //Fullos
        if (!Elore && !Hatra && !Jobra && !Balra)
        {
            // No walls at all: the cell is given the default Elore facing.
            Block_Elhelyezked = Block_E_Tipusok.Fullos;
            orientacio = Block_Orientacio.Elore;
        }
        //beugró
        if (Elore && Hatra && Jobra && !Balra)
        {
            // Three walls: the facing points away from the open side. For example, only Balra
            // missing gives Jobra, which is 90 degrees.
            Block_Elhelyezked = Block_E_Tipusok.beugro;
            orientacio = Block_Orientacio.Jobra;
        }
        if (Elore && Hatra && !Jobra && Balra)
        {
            Block_Elhelyezked = Block_E_Tipusok.beugro;
            orientacio = Block_Orientacio.Balra;
        }
        if (Elore && !Hatra && Jobra && Balra)
        {
            Block_Elhelyezked = Block_E_Tipusok.beugro;
            orientacio = Block_Orientacio.Elore;
        }
        if (!Elore && Hatra && Jobra && Balra)
        {
            Block_Elhelyezked = Block_E_Tipusok.beugro;
            orientacio = Block_Orientacio.Hatra;
        }
        //Sarok
        if (Elore && !Hatra && !Jobra && Balra)
        {
            // Two adjacent walls: Elore with Balra faces Elore, Elore with Jobra faces Jobra,
            // Hatra with Jobra faces Hatra, and Hatra with Balra faces Balra.
            Block_Elhelyezked = Block_E_Tipusok.Sarok;
            orientacio = Block_Orientacio.Elore;
        }
        if (Elore && !Hatra && Jobra && !Balra)
        {
            Block_Elhelyezked = Block_E_Tipusok.Sarok;
            orientacio = Block_Orientacio.Jobra;
        }
        if (!Elore && Hatra && Jobra && !Balra)
        {
            Block_Elhelyezked = Block_E_Tipusok.Sarok;
            orientacio = Block_Orientacio.Hatra;
        }
        if (!Elore && Hatra && !Jobra && Balra)
        {
            Block_Elhelyezked = Block_E_Tipusok.Sarok;
            orientacio = Block_Orientacio.Balra;
        }
        //Fojosút
        if (!Elore && !Hatra && Jobra && Balra)
        {
            // Two opposite walls: the Jobra and Balra pair gives 0 degrees and the Elore and Hatra
            // pair gives 270.
            Block_Elhelyezked = Block_E_Tipusok.Fojosoban;
            orientacio = Block_Orientacio.Elore;
        }
        if (Elore && Hatra && !Jobra && !Balra)
        {
            Block_Elhelyezked = Block_E_Tipusok.Fojosoban;
            orientacio = Block_Orientacio.Balra;
        }
        //Falnál
        if (!Elore && !Hatra && !Jobra && Balra)
        {
            // One wall: the facing is the side that wall is on.
            Block_Elhelyezked = Block_E_Tipusok.falnal;
            orientacio = Block_Orientacio.Balra;
        }
        if (!Elore && !Hatra && Jobra && !Balra)
        {
            Block_Elhelyezked = Block_E_Tipusok.falnal;
            orientacio = Block_Orientacio.Jobra;
        }
        if (!Elore && Hatra && !Jobra && !Balra)
        {
            Block_Elhelyezked = Block_E_Tipusok.falnal;
            orientacio = Block_Orientacio.Hatra;
        }
        if (Elore && !Hatra && !Jobra && !Balra)
        {
            Block_Elhelyezked = Block_E_Tipusok.falnal;
            orientacio = Block_Orientacio.Elore;
        }

        // Facing to yaw in degrees: Elore 0, Jobra 90, Hatra 180, Balra 270. Zero stays the
        // default.
        float forgatas = 0f;

        if (orientacio == Block_Orientacio.Jobra)
        {
            forgatas = 90f;
        }
        if (orientacio == Block_Orientacio.Hatra)
        {
            forgatas = 180f;
        }
        if (orientacio == Block_Orientacio.Balra)
        {
            forgatas = 270f;
        }

        // The float from [-10, 30] is truncated toward zero, so any value above -1 passes. That is
        // 31 of 40 units, so about 78 percent of cells get a prefab.
        if ((int)Random.Range(-10f, 30f) >= 0)
        {
            // The Szoba lists are indexed without a length check, so each list reached here must
            // hold at least one prefab.
            if (Ter_tipus == Block_Ter_tipus.Szoba)
            {
                if (Block_Elhelyezked == Block_E_Tipusok.falnal)
                {
                    // Random.Range with int arguments excludes the maximum, so any index is in range.
                    GameObject go = Instantiate(Bolck_object_szoba_Falnal[Random.Range(0, Bolck_object_szoba_Falnal.Length)]);

                    // The copy becomes a child of the cell and sits at its centre. Setting
                    // eulerAngles sets world rotation, so only forgatas decides how the copy
                    // turns.
                    go.transform.parent = transform;
                    go.transform.position = transform.position;
                    go.transform.eulerAngles = new Vector3(0, forgatas, 0f);
                }
                if (Block_Elhelyezked == Block_E_Tipusok.Sarok)
                {
                    GameObject go = Instantiate(Bolck_object_szoba_Sarok[Random.Range(0, Bolck_object_szoba_Sarok.Length)]);
                    go.transform.parent = transform;
                    go.transform.position = transform.position;
                    go.transform.eulerAngles = new Vector3(0, forgatas, 0f);
                }
                if (Block_Elhelyezked == Block_E_Tipusok.Fullos)
                {
                    GameObject go = Instantiate(Bolck_object_szoba_Fullos[Random.Range(0, Bolck_object_szoba_Fullos.Length)]);
                    go.transform.parent = transform;
                    go.transform.position = transform.position;
                    go.transform.eulerAngles = new Vector3(0, forgatas, 0f);
                }


            }
            if (Ter_tipus == Block_Ter_tipus.Fojoso)
            {
            }
            if (Ter_tipus == Block_Ter_tipus.Pince)
            {
                // Each Pince shape, including beugro and Fojosoban, draws from its own list only
                // when that list has entries.
                if (Block_Elhelyezked == Block_E_Tipusok.falnal && Bolck_object_pince_Falnal.Length != 0)
                {
                    GameObject go = Instantiate(Bolck_object_pince_Falnal[Random.Range(0, Bolck_object_pince_Falnal.Length)]);

                    go.transform.parent = transform;
                    go.transform.position = transform.position;
                    go.transform.eulerAngles = new Vector3(0, forgatas, 0f);
                }
                if (Block_Elhelyezked == Block_E_Tipusok.Sarok && Bolck_object_pince_Sarok.Length != 0)
                {
                    GameObject go = Instantiate(Bolck_object_pince_Sarok[Random.Range(0, Bolck_object_pince_Sarok.Length)]);
                    go.transform.parent = transform;
                    go.transform.position = transform.position;
                    go.transform.eulerAngles = new Vector3(0, forgatas, 0f);
                }
                if (Block_Elhelyezked == Block_E_Tipusok.Fullos && Bolck_object_pince_Fullos.Length != 0)
                {
                    GameObject go = Instantiate(Bolck_object_pince_Fullos[Random.Range(0, Bolck_object_pince_Fullos.Length)]);
                    go.transform.parent = transform;
                    go.transform.position = transform.position;
                    go.transform.eulerAngles = new Vector3(0, forgatas, 0f);
                }
                if (Block_Elhelyezked == Block_E_Tipusok.Fojosoban && Bolck_object_pince_Fojosoban.Length != 0)
                {
                    GameObject go = Instantiate(Bolck_object_pince_Fojosoban[Random.Range(0, Bolck_object_pince_Fojosoban.Length)]);
                    go.transform.parent = transform;
                    go.transform.position = transform.position;
                    go.transform.eulerAngles = new Vector3(0, forgatas, 0f);
                }
                if (Block_Elhelyezked == Block_E_Tipusok.beugro && Bolck_object_pince_Beugro.Length != 0)
                {

                    GameObject go = Instantiate(Bolck_object_pince_Beugro[Random.Range(0, Bolck_object_pince_Beugro.Length)]);

                    go.transform.parent = transform;
                    go.transform.position = transform.position;
                    go.transform.eulerAngles = new Vector3(0, forgatas, 0f);
                }
            }
        }
    }
}
