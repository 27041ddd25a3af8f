/*
 * Turns clicks on two scene objects into scene loads after a click sound: the restart button loads
 * scene 1, the menu button loads scene 0.
 */
using UnityEngine;

public class DefeatMenu : MonoBehaviour {
	
	public AudioClip Click;
	
	public GameObject btnRestart;
	public GameObject btnMenu;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)){
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);		
			RaycastHit hit;
			// Only colliders within 100 units of the camera count; a miss does nothing.
			if (Physics.Raycast (ray ,out hit, 100f)) {
				Debug.DrawLine(ray.origin, hit.point);

				if (hit.transform.gameObject == btnRestart) {
					print ("Exit");
					audio.PlayOneShot (Click, 1);
					Application.LoadLevel(1);
				}
				if (hit.transform.gameObject == btnMenu){
					print ("Нет");
					audio.PlayOneShot (Click, 1);
					Application.LoadLevel(0);
				}
			}	
		}
	}
}
