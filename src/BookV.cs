/*
 * Handles a click on this object. The first click plays its sound, reveals VegBlock, spawns
 * Level_Index + 1 Arnyalak clones at random positions from CAMScript.KBlock_list and raises
 * NyKonyvGUI. Konyv_felszedve is static and gates both the click and this renderer. CAMScript
 * clears the flag and destroys the clones on every rebuild.
 */
using UnityEngine;

public class BookV : MonoBehaviour
{
    public GameObject VegBlock;

    public static bool Konyv_felszedve;
    private AudioSource a_source;
    public Renderer Ren;
    public GameObject Arnyalak;
    public GameObject Carnby;
    public static GameObject[] arnyalakok;

    void Start()
    {
        Ren = GetComponent<Renderer>();
        a_source = GetComponent<AudioSource>();
    }
    /// <summary>
    /// OnMouseDown needs a collider on this object. KBlock_list must not be empty, since every
    /// placement indexes it at random.
    /// </summary>
    void OnMouseDown( )
    {
        if (!Konyv_felszedve)
        {
            a_source.Play();
            VegBlock.SetActive(true);
            VegBlock.transform.position = CAMScript.KBlock_list[Random.Range(0, CAMScript.KBlock_list.Count)];
            Konyv_felszedve = true;
            // Resizing a null array creates a new one. On level 2, for example, three clones are
            // made.
            System.Array.Resize(ref arnyalakok,CAMScript.Level_Index+1);
            for (int i = 0; i < CAMScript.Level_Index + 1; i++) 
            {
                            
                arnyalakok[i] = Instantiate(Arnyalak);

                arnyalakok[i].SetActive(true);
                arnyalakok[i].transform.position = CAMScript.KBlock_list[Random.Range(0, CAMScript.KBlock_list.Count)];
            }
            if (CAMScript.Level_Index == 0)
            {
                CAMScript.LovecraftSzoveg = "„A gate once again! I must hurry!”";
            }
            if (CAMScript.Level_Index == 3)
            {
                Carnby.SetActive(true);
                Carnby.transform.position = CAMScript.KBlock_list[Random.Range(0, CAMScript.KBlock_list.Count)];
            }


            CAMScript.NyKonyvGUI = true;
        }
    }
    void Update()
    {
        if (!Konyv_felszedve)
        {
            Ren.enabled = true;
        }
        else
        {
            Ren.enabled = false;
        }
    }
    
}
