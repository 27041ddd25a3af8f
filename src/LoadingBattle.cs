/*
 * Shows an ad, loads scene 2 in the background behind a timed progress bar, and switches to it
 * only after a key press.
 */
using UnityEngine;

public class LoadingBattle : MonoBehaviour {

public string level_Name;
	
	public Texture texture_loading;
	

	private AsyncOperation AsOp;
	private float loading_progress;
	private int rounded_load;
		
	// Use this for initialization
	void Start () {
		AdBuddizBinding.SetLogLevel(AdBuddizBinding.ABLogLevel.Info);
		AdBuddizBinding.SetAndroidPublisherKey("YOUR_ADBUDDIZ_PUBLISHER_KEY");
		AdBuddizBinding.CacheAds();
		AdBuddizBinding.ShowAd();
		AsOp = Application.LoadLevelAsync(2);
		// Holding activation back keeps Unity's reported progress at 0.9 until
		// allowSceneActivation is set.
		AsOp.allowSceneActivation = false;
	}
		
	
	void OnGUI () {
		if (loading_progress <= 100) {
				// The bar fills at 25 per second, so it reaches 100 after about four seconds
				// whatever the real load speed.
				loading_progress += Time.deltaTime * 25;
				rounded_load = Mathf.RoundToInt (loading_progress);
		}	
			if (AsOp.progress == 0.9f && rounded_load>=100){
				GUI.Label (new Rect(Screen.width/2-100,Screen.height/2+200,300,300),"Нажмите на любую клавишу");
				if (Input.anyKey)
				AsOp.allowSceneActivation = true;
			}
		if (AsOp != null) {
			GUI.Label(new Rect(Screen.width/2-65,Screen.height/2+220,Screen.width,Screen.height), "Загрузка: "+rounded_load);
			
			GUI.DrawTexture (new Rect (0, Screen.height - 60, loading_progress / 100 * Screen.width, 40), texture_loading);
		}
	}
	
	void Update () {
		
	}

}
