/*
 * Moves this object backward every frame. While the Avatar_ object is within 10 units, it raises
 * its own audio volume as the avatar gets closer and turns to face away from it. While another
 * collider stays inside its trigger, it spins, and if that collider is named lovecraft2 it drains
 * the shared Avatar.Epelme value.
 */
using UnityEngine;

public class Arnyalak : MonoBehaviour {

    public GameObject Avatar_;
    AudioSource a_source;
    // Use this for initialization
    void Start() 
    {
        a_source = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () 
    {
        transform.Translate(Vector3.back * Time.deltaTime * 2);
        a_source.volume = 0;
        if (Vector3.Distance(Avatar_.transform.position, transform.position) < 10)
        {
            // Volume falls linearly with distance. At 4 units it is (10 - 4) * 0.1 = 0.6, and it
            // reaches 0 at the 10-unit edge.
            a_source.volume = (10 - Vector3.Distance(Avatar_.transform.position, transform.position))*0.1f;
            Quaternion rot = Quaternion.LookRotation(transform.position - Avatar_.transform.position, Vector3.forward);

            rot.x = 0;
            rot.z = 0;
            transform.rotation = rot   * Quaternion.Euler(0, 0,0);
        }
	}

    void OnTriggerStay(Collider other)
    {
        transform.Rotate(Vector3.down * Time.deltaTime * 15);

        if (other.name == "lovecraft2")
        {
            if (Avatar.Epelme >0.1f)
            {
               Avatar.Epelme -= 6 * Time.deltaTime;   
            }
        }
    }
}
