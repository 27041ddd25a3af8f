/*
 * Handles the end-of-battle buttons with the same camera raycast. Restart loads build index 1 and
 * Menu loads build index 0.
 */
using UnityEngine;

public class VictoryMenu : MonoBehaviour {
	
	public AudioClip Click;

	public GameObject btnRestart;
	public GameObject btnMenu;
	
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			// Only colliders within 100 units of the camera can be clicked.
			if (Physics.Raycast (ray, out hit, 100))
			{
				Debug.DrawLine (ray.origin, hit.point);
				if (hit.transform.gameObject == btnRestart)
				{
					print ("Exit");
					audio.PlayOneShot(Click, 1f);
					Application.LoadLevel(1);
				}
				if (hit.transform.gameObject == btnMenu)
				{
					print ("Нет");
					audio.PlayOneShot(Click, 1f);
					Application.LoadLevel(0);
				}
			}
		}
	}
}
