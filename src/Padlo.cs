using UnityEngine;

/// <summary>
/// A floor tile. Clicking it makes it the avatar's target; clicking the tile that already is the
/// target makes the avatar run.
/// </summary>
public class Padlo : MonoBehaviour
{
    public static Vector3 Target;

    void OnMouseDown()
    {
        if (Target.x == transform.position.x && Target.z == transform.position.z)
        {
            Avatar.Fut = true;
        }
        else
        {
            Target = new Vector3(transform.position.x, 0, transform.position.z);
            Avatar.Fut = false;
        }
    }
}
