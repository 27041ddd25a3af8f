using UnityEngine;

public class effect : MonoBehaviour {

    void Awake () {
        // Removes the whole effect object 1.5 seconds after it is created, so each hit effect
        // lasts a fixed time.
        Destroy (gameObject, 1.5f);

    }
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
