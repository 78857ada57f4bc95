/*
 * Survives start only if its random roll truncates below zero; a click increments the static count
 * and removes it.
 */
using UnityEngine;

public class Goold : MonoBehaviour {
	public static int MyGoold;
	// Use this for initialization
	void Start () {
		if ( (int)(Random.Range(-10.0f, 30.0f)) >= 0) Destroy(gameObject);
	}

	void OnMouseDown () {
		MyGoold ++;
		Destroy(gameObject);
	}
}
