/*
 * Opens and closes an exit confirmation panel by moving it between z -1.5 and z 1.5, keeping its
 * open state in the CardPoints.exitmenu flag on the target object.
 */
using UnityEngine;

public class ExitBattleMenu : MonoBehaviour {

	public AudioClip Click;

	public GameObject btnYes;
	public GameObject btnNo;
	public GameObject ExitMenu;
	public GameObject target;

	// Use this for initialization
	void Start () {
	
	}

		// Update is called once per frame
		void Update () {

		if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Menu)){
			audio.PlayOneShot (Click, 1);
			ExitMenu.transform.position = new Vector3 (0,0,-1.5f);
			target.GetComponent<CardPoints>().exitmenu=1;
		}
		// Clicks are ignored until the flag is 1, so the buttons only react while the panel is
		// open; yes loads scene 0.
		if (Input.GetMouseButtonDown(0) && target.GetComponent<CardPoints>().exitmenu==1){
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);		
			RaycastHit hit;
			if (Physics.Raycast (ray ,out hit, 100f)) {
				Debug.DrawLine(ray.origin, hit.point);
			
				if (hit.transform.gameObject == btnYes){
					print ("Exit");
					audio.PlayOneShot (Click, 1);
					Application.LoadLevel(0);
				}
				if (hit.transform.gameObject == btnNo){
					print ("Нет");
					audio.PlayOneShot (Click, 1);
					ExitMenu.transform.position = new Vector3 (0,0,1.5f);
					// Clearing the flag stops later clicks from reaching the buttons.
					target.GetComponent<CardPoints>().exitmenu=0;
				}
			}	
		}
	}
}
