/*
 * Keeps this object above the avatar on x and z and turns it roughly a quarter turn one way or the
 * other when one of two on-screen buttons is pressed. OnGUI starts a turn by setting forgat, and
 * Update carries it out. Update also plays a clip once at level 4 and stops the audio at level 7.
 */
using UnityEngine;

public class ForgP_CAM : MonoBehaviour {
	public GameObject Avatar;
	float forgat=0;
	float Forg_index=0;
	public Texture2D ForgTexture;
	public GUISkin ToolGS;
	AudioSource a_source;
	bool atalitva=false;
	public AudioClip NC;
	float UpdateTimer;

	// Use this for initialization
	void Start () {
		a_source = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = new Vector3(Avatar.transform.position.x,transform.position.y,Avatar.transform.position.z);
		// Forg_index grows at the same 60 per second as the angle, so a turn ends just past 90
		// degrees.
		if (Forg_index > 90) {forgat = 0; Forg_index = 0;}
		if (forgat == 1){Forg_index += Time.deltaTime * 60;transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y + Time.deltaTime * 60,transform.eulerAngles.z);}
		if (forgat == 2){Forg_index += Time.deltaTime * 60;transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y - Time.deltaTime * 60,transform.eulerAngles.z);}
		if (CAMScript.Level_Index == 4 && atalitva == false)
		{
			a_source.clip = NC;
			atalitva = true;
			a_source.Play();
			a_source.volume = 0.4f;
		}
		if (CAMScript.Level_Index == 7)
		{
			a_source.Stop();
		}
	}

	void OnGUI(){
		int boxsz = (int)(Screen.height * 0.15f + 2);
		int GUI_posY = (int)(Screen.height - (Screen.height * 0.15f));
		int csk = boxsz / 4;
		// The buttons exist only while no turn runs, so a press cannot restart or reverse a turn
		// midway.
		if (forgat == 0){
			if (GUI.Button(new Rect(Screen.width - boxsz + csk, GUI_posY, boxsz - csk, boxsz / 2),"", ToolGS.button))
			{
				forgat = 1;
			}
			if (GUI.Button(new Rect(Screen.width - boxsz + csk, GUI_posY + boxsz / 2, boxsz - csk, boxsz / 2),"", ToolGS.button))
			{
				forgat = 2;
			}
		}

		GUI.DrawTexture(new Rect(Screen.width - boxsz + csk, GUI_posY, boxsz - csk, boxsz), ForgTexture);		
	}
}
