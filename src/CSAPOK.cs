using UnityEngine;

public class CSAPOK : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// (int) truncates toward zero, so values in (-1,0) also count as 0; the object survives
		// only when the roll falls below -1, roughly 9 in 40.
		if((int)Random.Range(-10f,30) >= 0){
			Destroy(gameObject);
		}
	}

}
