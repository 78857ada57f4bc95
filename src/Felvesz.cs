using UnityEngine;

/// <summary>
/// The eye and map pickups. Clicking one picks it up: it goes inactive, and CAMScript then draws
/// its HUD button.
/// </summary>
public class Felvesz : MonoBehaviour
{
    void OnMouseDown()
    {
        gameObject.SetActive(false);
    }
}
