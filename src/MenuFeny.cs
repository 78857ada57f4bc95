using UnityEngine;

public class MenuFeny : MonoBehaviour {

	public static bool menuStart;
	
	/// <summary>
	/// No script calls it; it is triggered by name, e.g. from an animation
	/// event or SendMessage.
	/// </summary>
	void SartMenu () {
		menuStart = true;
	}
}
