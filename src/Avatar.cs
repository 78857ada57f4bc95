/*
 * Moves the player character each frame toward the shared Padlo.Target point, walking by default
 * or running when Fut is set and stamina allows, and pins it to the y = 0 plane. Megy holds the
 * movement state: 0 for still, 1 for walk, 2 for run. A value of 3 or more written elsewhere is
 * treated as death, which plays the death sound once and sets CAMScript.halal. Epelme and Stamina
 * are static, so other scripts such as Arnyalak read and change the same values. Collisions
 * advance the level index or load scene 1.
 */
using UnityEngine;

public class Avatar : MonoBehaviour 
{

    public GameObject Arnyalak;
    

    public static float Epelme = 100;
    public static float Stamina = 100; 

    public static int Megy;
    public static bool Fut;
    public static bool Megy_block;

    public float tavolsag;
    public Rigidbody rb;

    AudioSource a_source;

    public AudioClip jaras_hang;
    public AudioClip futas_hang;
    public AudioClip arany_hang;
    public AudioClip szivd_hang;
    public AudioClip halal_hang;

    bool meghalt;
  
    int goldindex;
    int ido = 1;
    float mytime;
    float megytime = 0.7f;
    Vector3 elosopos;
	// Use this for initialization
	void Start () 
    {
        a_source = GetComponent<AudioSource>();
        rb = GetComponent<Rigidbody>();
        elosopos = transform.position;
        	}
	
	// Update is called once per frame
	void Update () 
    {
        Quaternion rot = Quaternion.LookRotation(transform.position - Padlo.Target, Vector3.forward);

        rot.x = 0;
        rot.z = 0;
        tavolsag = Vector3.Distance(Padlo.Target, transform.position);

        if (transform.position.y > 0.001f || transform.position.y < -0.001f)
        {
            transform.position = new Vector3(transform.position.x,0,transform.position.z);
            Debug.Log("Avatar y elcsúszas javítva");
        }
        // Megy is reset to 0 inside this branch every frame, so the death branch is reached only
        // when some other code writes 3 or more.
        if (Megy < 3)
        {
            meghalt = false;
            if (tavolsag > 1)
            {
                transform.rotation = rot * Quaternion.Euler(0, 0,0);
            }

            Megy = 0;
            if (!Fut && Stamina <100)
            {
                Stamina +=5* Time.deltaTime;
            }
            if (tavolsag > 1.5f)
            {
                if (!Fut )
                {
                    Megy = 1;
                    transform.Translate(Vector3.back * Time.deltaTime * 2.2f);
                }
                else if(Stamina >2)
                {
                    Megy = 2;
                    transform.Translate(Vector3.back * Time.deltaTime * 3.6f);

                    // Running costs 18 stamina per second, while standing or walking regains 5 per
                    // second. A full 100 therefore lasts about 5.4 seconds before the value
                    // reaches 2, at which point running is cancelled and the breath sound plays.
                    Stamina -= 18 * Time.deltaTime;
                }
                else
                {
                    Fut = false;
                    a_source.PlayOneShot(szivd_hang);
                }
            }
        }
        else if(!meghalt)
        {
            a_source.PlayOneShot(halal_hang);
            meghalt = true;
            CAMScript.halal = true;
        }
        if (Megy > 0)
        {
            mytime += 1 * Time.deltaTime;
            // megytime starts at 0.7 and grows by 0.75 each time, so step sounds fire at 0.7, 1.45
            // and 2.2 seconds of accumulated movement time. mytime only ever grows.
            if (mytime >= megytime)
            {
                megytime += 0.75f;
                a_source.volume = 0.4f;
                if (Megy == 1)
                {
                    a_source.PlayOneShot(jaras_hang);
                }
                if (Megy == 2)
                {
                    a_source.PlayOneShot(futas_hang);
                }
            }
            if (mytime >= ido)
            {
                ido++;
                
                // Once per second of movement time, less than 1 unit travelled since the last
                // check counts as blocked. The target is moved onto the avatar, which stops the
                // walk, and Megy_block is raised.
                if (Vector3.Distance(elosopos, transform.position) < 1)
                {
                    Padlo.Target = transform.position;
                    
                    Megy_block = true;
                }
                
                elosopos = transform.position;
            }
        }
        if (goldindex != Goold.MyGoold)
        {
            goldindex = Goold.MyGoold;
            a_source.PlayOneShot(arany_hang);
            a_source.volume = 1;
        }
        if (Epelme < 100)
        {
            Epelme += 1 * Time.deltaTime;
        }
	}

    void OnCollisionEnter(Collision col)
    {
        
        if (col.gameObject.name == "Blockk_Pajaveg")
        {
            CAMScript.Level_Index++;
            Debug.Log("Level_" + CAMScript.Level_Index);
            Arnyalak.SetActive(false);
        }
        // The prologue's pentagram is the gate to the first level.
        if (col.gameObject.name == "pentagram")
        {
            Application.LoadLevel(1);
        }
    }
   
}
