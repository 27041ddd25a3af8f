using UnityEngine;

public class CardsPlane : MonoBehaviour {
	public Transform PlaneCard;
	public GameObject up;
	public GameObject down;
	public AudioClip Click;
	Ray ray ;
	RaycastHit hit;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// The Escape and Menu keys leave the card gallery and load scene 0.
		if (Input.GetKeyDown(KeyCode.Escape)|| Input.GetKeyDown(KeyCode.Menu))
			Application.LoadLevel(0);

		// Scrolling runs while the button is held, but only when the shared turn flag is 1.
		if (Input.GetMouseButton(0)&&GlobalVars.Turn==1) {
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);		

			if (Physics.Raycast (ray ,out hit, 100f)) {
				Debug.DrawLine(ray.origin, hit.point);

				if (hit.transform.gameObject == up) {
					// Scrolling is limited by PlaneCard's height, between -26.5 and 27, not by
					// this object's position.
					if(PlaneCard.position.y<27){
						// Moves 0.1 units per frame, so the scroll speed depends on the frame
						// rate.
						transform.Translate (new Vector3(0,0.1f,0));
						// The click sound plays only on the frame the button goes down, not on
						// every held frame.
						if (Input.GetMouseButtonDown(0))
							audio.PlayOneShot(Click, 1);
					}
				}
				if (hit.transform.gameObject == down){
					if (PlaneCard.position.y>-26.5){
					transform.Translate(new Vector3(0,-0.1f,0));
						if (Input.GetMouseButtonDown(0))
							audio.PlayOneShot (Click, 1);
					}
				}
			}
		}
	}
}
