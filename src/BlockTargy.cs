using UnityEngine;

/// <summary>
/// Holds flags only. No script reads them.
/// </summary>
public class BlockTargy : MonoBehaviour {

    public bool Fullos;
    public bool Sarok;
    public bool Fojosoban;
    public bool falnal;
    public bool beugro;
    public bool van_konyv;

	void Start () 
    {
	}
	
	void Update () 
    {
	
	}
   
}
