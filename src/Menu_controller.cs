/*
 * Runs the main menu by turning left clicks into button presses. Each click casts a ray from the
 * main camera and compares the object it hits with the button objects set in the Inspector. A
 * matching button plays the Click sound through this object's AudioSource, then loads a scene,
 * quits, opens a web page or moves a panel. Panels are shown and hidden by moving them along z
 * instead of being enabled or disabled.
 */
using UnityEngine;

public class Menu_controller : MonoBehaviour {

	public AudioClip Click;
	
	public GameObject btnExit;
	public GameObject btnAuthors;
	public GameObject AuthorsMenu;
	public GameObject RulesMenu;
	public GameObject btnNewGame;
	public GameObject btnCards;
	public GameObject btnVK1;
	public GameObject btnVK2;
	public GameObject btnVK3;
	public GameObject btnBack;
	public GameObject btnBack2;
	public GameObject btnRules;
	
	/// <summary>
	/// Sets the ad binding's publisher key and then asks it to cache ads when the menu starts.
	/// </summary>
	void Start () {
		AdBuddizBinding.SetAndroidPublisherKey("YOUR_ADBUDDIZ_PUBLISHER_KEY");
		AdBuddizBinding.CacheAds();
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			// Only colliders within 100 units can register, so a button without a collider can
			// never be pressed.
			if (Physics.Raycast (ray, out hit, 100))
			{
				Debug.DrawLine (ray.origin, hit.point);
				// These are separate ifs rather than else-ifs, but a raycast returns a single
				// object, so at most one branch runs per click.
				if (hit.transform.gameObject == btnRules)
				{
					audio.PlayOneShot(Click, 1f);
					// The Rules and Back2 buttons move the same panel between z -1.5 and z 1.5,
					// and reset its x and y to 0.
					RulesMenu.transform.position = new Vector3(0f, 0f, -1.5f);
				}
				
				if (hit.transform.gameObject == btnBack2)
				{
					audio.PlayOneShot(Click, 1f);
					RulesMenu.transform.position = new Vector3(0f, 0f, 1.5f);
				}				
				
				if (hit.transform.gameObject == btnExit)
				{
					print ("Exit");
					audio.PlayOneShot(Click, 1f);
				// Unity ignores Application.Quit in the editor, so this branch only closes a built
				// player.
				Application.Quit();
				}
				if (hit.transform.gameObject == btnAuthors)
				{
					print ("Authors");
					audio.PlayOneShot(Click, 1f);
					AuthorsMenu.transform.position = new Vector3(0f, 0f, -1.5f);
				}
				if (hit.transform.gameObject == btnNewGame)
				{
					print ("NewGame!");
					audio.PlayOneShot(Click, 1f);
					// Build index 1 is the loading screen before the battle (restart uses it too) and
					// index 3 the card gallery.
					Application.LoadLevel(1);
				}
				
				if (hit.transform.gameObject == btnVK1)
				{
					print ("Vkontakte1!");
					audio.PlayOneShot(Click, 1f);
					// All three link buttons open the same page.
					Application.OpenURL ("http://community.example/studio");
				}
				if (hit.transform.gameObject == btnVK2)
				{
					print ("Vkontakte2!");
					audio.PlayOneShot(Click, 1f);
					Application.OpenURL ("http://community.example/studio");
				}
				if (hit.transform.gameObject == btnVK3)
				{
					print ("Vkontakte3!");
					audio.PlayOneShot(Click, 1f);
					Application.OpenURL ("http://community.example/studio");
				}
				if (hit.transform.gameObject == btnCards)
				{
					print ("All Cards!");
					Application.LoadLevel(3);
					audio.PlayOneShot(Click, 1f);
				}
				if (hit.transform.gameObject == btnBack)
				{
					// Uses the same z 1.5 position that Back2 uses to hide the rules panel.
					AuthorsMenu.transform.position = new Vector3(0f, 0f, 1.5f);
					print ("В меню");
					audio.PlayOneShot(Click, 1f);
				}
			}
		}
	}
}
