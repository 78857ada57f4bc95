/*
 * Clicking the book while it is visible plays its sound, opens the book panel, reveals the
 * pentagram and marks the book as picked up. It also hides the renderer, so any later click
 * returns early.
 */
using UnityEngine;

public class NullBookV : MonoBehaviour {

    public GameObject pentagram;
    private AudioSource a_source;
    public Renderer Ren;
    void Start()
    {
        Ren = GetComponent<Renderer>();
        a_source = GetComponent<AudioSource>();

    }





    void OnMouseDown()
    {
        if (!Ren.enabled)
        {
            return;
        }
        a_source.Play();
        CAMScript.NyKonyvGUI = true;
        pentagram.SetActive(true);
        BookV.Konyv_felszedve = true;
        Ren.enabled = false;
        
    }
}
