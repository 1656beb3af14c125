using UnityEngine;

public class items_cntrl : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Keeps this object and its children alive across scene loads.
		GameObject.DontDestroyOnLoad (gameObject);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
