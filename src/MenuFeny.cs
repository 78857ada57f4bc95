using UnityEngine;

public class MenuFeny : MonoBehaviour {

	public static bool menuStart;
	
	/// <summary>
	/// Not called from shown code; it has to be triggered elsewhere, e.g. by name from an animation
	/// event or SendMessage.
	/// </summary>
	void SartMenu () {
		menuStart = true;
	}
}
