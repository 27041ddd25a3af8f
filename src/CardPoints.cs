using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// All game state lives in this one component: the counters, the five hand slots and the enemy's
/// card number are plain fields read and written by Update, OnGUI, the six card methods and the
/// coroutine, all on Unity's main thread. GlobalVars.Turn is read as 1 for the player's move, 2 for
/// the enemy to choose a card and 0 while the chosen enemy card waits in the coroutine.
/// </summary>
public class CardPoints : MonoBehaviour {
	/// <summary>
	/// Card data indexed by the numbers held in VarCard1 to VarCard5 and VarCardE, which always lie
	/// between 0 and 29. Only each Card's CardTexture is read here, so the list needs at least 30
	/// entries, or the texture lookups in Update and wait throw an out-of-range exception. A card's
	/// effect and cost are not stored in the list; they come from the branch with the same number
	/// in the fire methods and from the cost tables in Update.
	/// </summary>
	public List<Card> CardMassive = new List<Card>();
	/// <summary>
	/// Set on every frame in which the player's tower is above 99 or the enemy's is below 1. While
	/// it is set, the enemy block in Update stops picking cards and OnGUI hides the HUD. Nothing in
	/// this class sets it back to false.
	/// </summary>
	private bool Victory = false;
	/// <summary>
	/// Lets the victory sound play only once: the victory check repeats on every frame after a win,
	/// but only the first of those frames finds this flag false.
	/// </summary>
	private bool VicSound = false;
	/// <summary>
	/// Set by the mirror of the victory test: the enemy tower above 99 or the player's below 1. It
	/// blocks the enemy block and the HUD in the same way as Victory.
	/// </summary>
	private bool Defeat = false;
	/// <summary>
	/// Plays the defeat sound once, in the same way that VicSound does for the victory sound.
	/// </summary>
	private bool DefSound = false;
    /// <summary>
    /// Update moves these two menus to (0, 0, -1.5) when the match ends; this class does not
    /// otherwise show, hide or move them.
    /// </summary>
    public GameObject VictoryMenu;
    public GameObject DefeatMenu;
	/// <summary>
	/// Tower models and their anchors: every frame, TowerPx and TowerEx are placed from fixed
	/// viewport positions, and TowerP and TowerE copy the anchor's x while taking a y that grows
	/// with their side's tower count.
	/// </summary>
	public GameObject TowerP;
	public GameObject TowerPx;
	public GameObject TowerE;
	public GameObject TowerEx;
	/// <summary>
	/// The wall models work like the towers, with WallPx and WallEx as anchors and WallP and WallE
	/// rising with the wall counts on a steeper scale.
	/// </summary>
	public GameObject WallP;
	public GameObject WallPx;
	public GameObject WallE;
	public GameObject WallEx;

	/// <summary>
	/// Starting counters for the player. Tower, Wall, Stones, Crystal and Rekrut are clamped to at
	/// least 0 on each frame, and Shahta, Magic and Lager to at least 1. newDay adds Shahta to
	/// Stones, Magic to Crystal and Lager to Rekrut, so with the starting producers of 1 each
	/// resource grows by 1 for every completed enemy move.
	/// </summary>
	public int TowerPlayer = 15;
	public int WallPlayer = 10;
	public int ShahtaPlayer = 1;
	public int StonesPlayer = 15;
	public int MagicPlayer = 1;
	public int CrystalPlayer = 15;
	public int LagerPlayer = 1;
	public int RekrutPlayer = 15;
	
	/// <summary>
	/// The enemy's counters use the same starting values, clamps and production rule as the
	/// player's, and fireCardEnemy applies the same card effects with the two sides swapped.
	/// </summary>
	public int TowerEnemy = 15;
	public int WallEnemy = 10;
	public int ShahtaEnemy = 1;
	public int StonesEnemy = 15;
	public int MagicEnemy = 1;
	public int CrystalEnemy = 15;
	public int LagerEnemy = 1;
	public int RekrutEnemy = 15;
	
	/// <summary>
	/// Clips played through PlayOneShot on this object's AudioSource, which the code expects to
	/// find through the audio property. Click plays when a drag starts, the end-of-match clips play
	/// once each, and each card number picks one of the others inside the fire methods.
	/// </summary>
	public AudioClip Click;
	public AudioClip ResCollect;
	public AudioClip AttackMonstr;
	public AudioClip Building;
	public AudioClip Magic;
	public AudioClip GoodSound;
	public AudioClip Trayn;
	public AudioClip Catapult;
	public AudioClip Demage;
	public AudioClip Angattack; 
	public AudioClip VictorySound;
	public AudioClip DefeatSound;
	
	/// <summary>
	/// Used only to turn viewport fractions into world positions, 10 units in front of this camera,
	/// for the card slots and the tower and wall anchors. Dragging uses Camera.main instead.
	/// </summary>
	public Camera MCamera;
	
	/// <summary>
	/// Prefabs instantiated at a slot's position when the card in that slot is played, with slot N
	/// using EffectCardN. Nothing here keeps a reference to the spawned instance.
	/// </summary>
	public GameObject EffectCard1;
	public GameObject EffectCard2;
	public GameObject EffectCard3;
	public GameObject EffectCard4;
	public GameObject EffectCard5;
	
	/// <summary>
	/// In OnGUI, guistyle1 draws the tower, wall and turn labels, guistyle2 the three producer
	/// counts of each side, and the next three styles the stones, crystal and recruit counts.
	/// guistyleButton and btnTexture draw the button that passes the move.
	/// </summary>
	public GUIStyle guistyle1;
	public GUIStyle guistyle2;
	public GUIStyle guistyleStones;
	public GUIStyle guistyleCrystal;
	public GUIStyle guistyleRekrut;
	public GUIStyle guistyleButton;
	public Texture2D btnTexture;
	
	/// <summary>
	/// Slot markers placed once in Start along the lower part of the view. Each hand card returns
	/// to its marker when the mouse is released and right after it is played, so the markers define
	/// where the hand rests.
	/// </summary>
	public GameObject card_point1;
	public GameObject card_point2;
	public GameObject card_point3;
	public GameObject card_point4;
	public GameObject card_point5;
	
	/// <summary>
	/// Hand cards for the five slots; the drag code finds them with Physics.Raycast, so each needs
	/// a collider, and their texture and tint are rewritten every frame. CardP shows the last card
	/// the player played and CardE the enemy's last card, and the code changes only their z
	/// coordinate and texture.
	/// </summary>
	public GameObject Card1;
	public GameObject Card2;
	public GameObject Card3;
	public GameObject Card4;
	public GameObject Card5;
	public GameObject CardP;
	public GameObject CardE;
	
	/// <summary>
	/// Card number from 0 to 29 for each hand slot and for the enemy. The same number selects a row
	/// in the cost tables in Update and a branch in the fire methods.
	/// </summary>
	private int VarCard1;
	private int VarCard2;
	private int VarCard3;
	private int VarCard4;
	private int VarCard5;
	private int VarCardE;
	
	/// <summary>
	/// Worked out every frame from the cost tables in Update. A disabled slot is tinted red, and
	/// the drag code will not pick it up.
	/// </summary>
	private bool Card1Enabled = true;
	private bool Card2Enabled = true;
	private bool Card3Enabled = true;
	private bool Card4Enabled = true;
	private bool Card5Enabled = true;
	
	/// <summary>
	/// Per-slot tint for an affordable card. It starts yellow, and Update adds 0.05 to the blue
	/// channel each frame until blue reaches 1, which turns the card white. Playing a card resets
	/// blue to 0, so a refilled slot flashes yellow and fades back to white over about 20 frames.
	/// </summary>
	private Color colorCard1Start = new Color(1f, 1f, 0f, 1f);
    private Color colorCard2Start = new Color(1f, 1f, 0f, 1f);
    private Color colorCard3Start = new Color(1f, 1f, 0f, 1f);
    private Color colorCard4Start = new Color(1f, 1f, 0f, 1f);
    private Color colorCard5Start = new Color(1f, 1f, 0f, 1f);
    private Color ColorCardDisabled = Color.red;
	
	/// <summary>
	/// Scratch values for the drag raycast, overwritten on every frame on which the left button is
	/// held during the player's move.
	/// </summary>
	private Ray ray;
	private RaycastHit hit;

    /// <summary>
    /// OnGUI draws the HUD only while this is 0. Nothing in this class changes it.
    /// </summary>
    public int exitmenu = 0;
	
	// Use this for initialization
	
	void Start()
	{
		// Both preview cards start at z 1. Later, playing a card and the enemy coroutine change
		// only this coordinate to bring a preview forward or back.
		CardP.transform.position = new Vector3(CardP.transform.position.x, CardP.transform.position.y, 1);
		CardE.transform.position = new Vector3(CardE.transform.position.x, CardE.transform.position.y, 1);
		
		// ViewportToWorldPoint reads x and y as fractions of the screen and z as a distance from
		// the camera. The five slots therefore sit evenly across the width at 0.1, 0.3, 0.5, 0.7
		// and 0.9, a quarter of the way up, 10 units in front of MCamera. They are placed only
		// here, so they keep these world positions if the screen size changes later.
		card_point1.transform.position = MCamera.ViewportToWorldPoint(new Vector3(0.1f, 0.25f, 10));
		card_point2.transform.position = MCamera.ViewportToWorldPoint(new Vector3(0.3f, 0.25f, 10));
        card_point3.transform.position = MCamera.ViewportToWorldPoint(new Vector3(0.5f, 0.25f, 10));
        card_point4.transform.position = MCamera.ViewportToWorldPoint(new Vector3(0.7f, 0.25f, 10));
        card_point5.transform.position = MCamera.ViewportToWorldPoint(new Vector3(0.9f, 0.25f, 10));
		
		// The opening hand is drawn from the whole deck, 0..29, as the refills are.
		VarCard1 = Random.Range(0, 30);
		// Each slot is drawn on its own, so a hand can hold the same card number in more than one
		// slot.
		VarCard2 = Random.Range(0, 30);
		VarCard3 = Random.Range(0, 30);
		VarCard4 = Random.Range(0, 30);
		VarCard5 = Random.Range(0, 30);
		// VarCardE is also drawn here, but the enemy block in Update draws it again before wait or
		// fireCardEnemy read it.
		VarCardE = Random.Range(0, 30);
		
		// The slots have to be placed first, as above, because these lines copy their positions.
		Card1.transform.position = card_point1.transform.position;
		Card2.transform.position = card_point2.transform.position;
		Card3.transform.position = card_point3.transform.position;
		Card4.transform.position = card_point4.transform.position;
		Card5.transform.position = card_point5.transform.position;
	}
	
	/// <summary>
	/// Runs the game loop once per frame in a fixed order: debug inputs, hand textures and tints,
	/// the snap back on release, dragging, playing cards that passed the line, affordability,
	/// clamps, model positions, the enemy's choice and the end checks. Because affordability is
	/// worked out after the tint is applied, a card drawn into a slot this frame gets its enabled
	/// state in this frame but its red or yellow tint only on the next one.
	/// </summary>
	void Update()
	{
		// The right mouse button gives the move to the player whatever GlobalVars.Turn held. If
		// this happens while an enemy card waits in the coroutine, wait finds that Turn is no
		// longer 0 and drops that card without effect.
		if (Input.GetMouseButtonDown(1))
		{
			GlobalVars.Turn = 1;
		}
        // Each press of the middle mouse button adds 5 to the player's tower. The clamps and the
        // victory check further down already see the new value in the same frame.
        if (Input.GetMouseButtonDown(2))
        {
            TowerPlayer = TowerPlayer + 5;
        }
		// Textures are set again from CardMassive on every frame, not only when a slot changes, so
		// a fresh draw shows up without any extra code. Reading renderer.material gives each card
		// its own material instance, which lets each slot carry its own tint.
		Card1.renderer.material.mainTexture = CardMassive[VarCard1].CardTexture; 
		Card2.renderer.material.mainTexture = CardMassive[VarCard2].CardTexture; 
		Card3.renderer.material.mainTexture = CardMassive[VarCard3].CardTexture; 
		Card4.renderer.material.mainTexture = CardMassive[VarCard4].CardTexture; 
		Card5.renderer.material.mainTexture = CardMassive[VarCard5].CardTexture;

        // This uses the enabled state left from the previous frame, because the cost check runs
        // further down in Update.
        if (Card1Enabled)
        {
            Card1.renderer.material.color = colorCard1Start;
        }
        else Card1.renderer.material.color = ColorCardDisabled;

        if (Card2Enabled)
        {
            Card2.renderer.material.color = colorCard2Start;
        }
        else Card2.renderer.material.color = ColorCardDisabled;

        if (Card3Enabled)
        {
            Card3.renderer.material.color = colorCard3Start;
        }
        else Card3.renderer.material.color = ColorCardDisabled;

        if (Card4Enabled)
        {
            Card4.renderer.material.color = colorCard4Start;
        }
        else Card4.renderer.material.color = ColorCardDisabled;

        if (Card5Enabled)
        {
            Card5.renderer.material.color = colorCard5Start;
        }
        else Card5.renderer.material.color = ColorCardDisabled;

        // Blue rises only while the slot is affordable. A card that turns unaffordable stops its
        // fade where it is and carries on from there once it can be paid for again.
        if (colorCard1Start.b < 1 && Card1Enabled)
		{	
			colorCard1Start.b += 0.05f;
		}
		if (colorCard2Start.b < 1 && Card2Enabled)
		{	
			colorCard2Start.b += 0.05f;
		}
        if (colorCard3Start.b < 1 && Card3Enabled)
        {
            colorCard3Start.b += 0.05f;
        }
        if (colorCard4Start.b < 1 && Card4Enabled)
        {
            colorCard4Start.b += 0.05f;
        }
        if (colorCard5Start.b < 1 && Card5Enabled)
        {
            colorCard5Start.b += 0.05f;
        }
		// Releasing the left button puts every hand card back on its slot. A card let go before it
		// crosses the play height therefore returns without being played.
		if (Input.GetMouseButtonUp (0))
		{
			
			Card1.transform.position = card_point1.transform.position;
            Card2.transform.position = card_point2.transform.position;
            Card3.transform.position = card_point3.transform.position;
            Card4.transform.position = card_point4.transform.position;
            Card5.transform.position = card_point5.transform.position;
		}

        // Cards can be dragged only during the player's move. Each frame, the card under the
        // cursor is found by a raycast of up to 100 units. The dragged card was moved to the
        // cursor on the previous frame, so it is normally still under the ray. If the mouse moves
        // far enough in one frame that the ray misses the card, the drag stops and the card stays
        // where it was left until the button is released.
        if (Input.GetMouseButton(0) && GlobalVars.Turn == 1)
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray,out hit, 100)) {
                
                // Draws the ray only in the editor's scene view and has no effect on the game.
                Debug.DrawLine (ray.origin, hit.point);  
                
                // A disabled card cannot be picked up. The collider that was hit must belong to
                // the card object itself, because a child object would not equal Card1.
                if (hit.transform.gameObject == Card1 && Card1Enabled)
                {
                    // ScreenToWorldPoint places the card at the cursor 9.5 units from Camera.main,
                    // half a unit nearer than the distance of 10 used for the slots, so a dragged
                    // card sits in front of its resting neighbours.
                    Card1.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 9.5f));

                    // GetMouseButtonDown is true only on the frame of the press, so the click
                    // sounds once per drag and only if the card was under the cursor on that
                    // frame.
                    if (Input.GetMouseButtonDown(0))
                    {
                        audio.PlayOneShot(Click, 1f);
                    }
                }
                if (hit.transform.gameObject == Card2 && Card2Enabled)
                {
                    Card2.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 9.5f));
                    if (Input.GetMouseButtonDown(0))
                    {
                        audio.PlayOneShot(Click, 1f);
                    }
				}

                if (hit.transform.gameObject == Card3 && Card3Enabled)
                {
                    Card3.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 9.5f));

                    if (Input.GetMouseButtonDown(0))
                    {
                        audio.PlayOneShot(Click, 1f);
                    }
                }
                if (hit.transform.gameObject == Card4 && Card4Enabled)
                {
                    Card4.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 9.5f));
                    if (Input.GetMouseButtonDown(0))
                    {
                        audio.PlayOneShot(Click, 1f);
                    }
                }

                if (hit.transform.gameObject == Card5 && Card5Enabled)
                {
                    Card5.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 9.5f));

                    if (Input.GetMouseButtonDown(0))
                    {
                        audio.PlayOneShot(Click, 1f);
                    }
                }
            }
        }
        // A card counts as played as soon as its world y passes 2.8. The effect runs first. CardP
        // then shows the played card's texture while VarCard1 still holds its number, and only
        // after that is the slot drawn again and the card returned, so these lines must keep this
        // order.
        if (Card1.transform.position.y > 2.8)
        {
            fire1Card();
            CardP.renderer.material.mainTexture = CardMassive[VarCard1].CardTexture;
            // A z of -0.3 brings the player's preview forward. The enemy coroutine later moves it
            // to -0.15 when the enemy's card is shown.
            CardP.transform.position = new Vector3(CardP.transform.position.x, CardP.transform.position.y, -0.3f);
            ((GameObject)Instantiate(EffectCard1)).transform.position = card_point1.transform.position;
			// Setting blue to 0 starts the yellow-to-white fade again for the refilled slot.
			colorCard1Start.b = 0f;
            VarCard1 = Random.Range(0, 30);
			// Sending the card straight back puts it below 2.8 again, so the same drag cannot play
			// it a second time on the next frame.
			Card1.transform.position = card_point1.transform.position;
			
		}
		// Slots 2 to 5 repeat the slot 1 sequence with their own fire method, effect prefab and
		// tint. If two cards were above 2.8 in the same frame, both would be drawn again, but
		// after the first sets Turn to 2, the second card's fire method finds no branch with Turn
		// at 1 and applies nothing.
		if (Card2.transform.position.y > 2.8)
		{
			fire2Card();
			CardP.renderer.material.mainTexture = CardMassive[VarCard2].CardTexture; 
			CardP.transform.position = new Vector3(CardP.transform.position.x, CardP.transform.position.y, -0.3f);
			((GameObject)Instantiate(EffectCard2)).transform.position = card_point2.transform.position;
			colorCard2Start.b = 0f;
			VarCard2 = Random.Range(0, 30);
			Card2.transform.position = card_point2.transform.position;
		}
        if (Card3.transform.position.y > 2.8)
        {
            fire3Card();
            CardP.renderer.material.mainTexture = CardMassive[VarCard3].CardTexture;
            CardP.transform.position = new Vector3(CardP.transform.position.x, CardP.transform.position.y, -0.3f);
            ((GameObject)Instantiate(EffectCard3)).transform.position = card_point3.transform.position;
            colorCard3Start.b = 0f;
            VarCard3 = Random.Range(0, 30);
            Card3.transform.position = card_point3.transform.position;
        }
        if (Card4.transform.position.y > 2.8)
        {
            fire4Card();
            CardP.renderer.material.mainTexture = CardMassive[VarCard4].CardTexture;
            CardP.transform.position = new Vector3(CardP.transform.position.x, CardP.transform.position.y, -0.3f);
            ((GameObject)Instantiate(EffectCard4)).transform.position = card_point4.transform.position;
            colorCard4Start.b = 0f;
            VarCard4 = Random.Range(0, 30);
            Card4.transform.position = card_point4.transform.position;
        }
        if (Card5.transform.position.y > 2.8)
        {
            fire5Card();
            CardP.renderer.material.mainTexture = CardMassive[VarCard5].CardTexture;
            CardP.transform.position = new Vector3(CardP.transform.position.x, CardP.transform.position.y, -0.3f);
            ((GameObject)Instantiate(EffectCard5)).transform.position = card_point5.transform.position;
            colorCard5Start.b = 0f;
            VarCard5 = Random.Range(0, 30);
            Card5.transform.position = card_point5.transform.position;
        }

        // Disables slot 1 when its card costs more than the player holds. && binds tighter than
        // ||, so each clause pairs one card number with its own test, and at most one clause can
        // match. Each threshold equals the amount that card's effect subtracts: for example, card
        // 23 needs at least 10 stones and its effect takes exactly 10. Cards 7, 8, 18 and 20 test
        // against 0, so they are disabled only while the count is negative.
        if (VarCard1 == 0 && RekrutPlayer < 10 || VarCard1 == 1 && RekrutPlayer < 4 || VarCard1 == 2 && RekrutPlayer < 3 ||
            VarCard1 == 3 && RekrutPlayer < 4 || VarCard1 == 4 && RekrutPlayer < 3 || VarCard1 == 5 && RekrutPlayer < 3 ||
            VarCard1 == 6 && RekrutPlayer < 4 || VarCard1 == 7 && RekrutPlayer < 0 || VarCard1 == 8 && RekrutPlayer < 0 ||
            VarCard1 == 9 && RekrutPlayer < 5 || VarCard1 == 10 && CrystalPlayer < 10 || VarCard1 == 11 && CrystalPlayer < 5 ||
            VarCard1 == 12 && CrystalPlayer < 7 || VarCard1 == 13 && CrystalPlayer < 3 || VarCard1 == 14 && CrystalPlayer < 4 ||
            VarCard1 == 15 && CrystalPlayer < 6 || VarCard1 == 16 && CrystalPlayer < 3 || VarCard1 == 17 && CrystalPlayer < 4 ||
            VarCard1 == 18 && CrystalPlayer < 0 || VarCard1 == 19 && CrystalPlayer < 8 || VarCard1 == 20 && StonesPlayer < 0 ||
            VarCard1 == 21 && StonesPlayer < 3 || VarCard1 == 22 && StonesPlayer < 6 || VarCard1 == 23 && StonesPlayer < 10 ||
            VarCard1 == 24 && StonesPlayer < 10 || VarCard1 == 25 && StonesPlayer < 8 || VarCard1 == 26 && StonesPlayer < 5 ||
            VarCard1 == 27 && StonesPlayer < 5 || VarCard1 == 28 && StonesPlayer < 3 || VarCard1 == 29 && StonesPlayer < 10)
        {
            Card1Enabled = false;
        }
        else Card1Enabled = true;

        // Same table for slot 2. Changing a card's cost means editing all five slot tables, the
        // enemy table and the matching subtraction in every fire method, or the tint and the
        // effect will disagree.
        if (VarCard2 == 0 && RekrutPlayer < 10 || VarCard2 == 1 && RekrutPlayer < 4 || VarCard2 == 2 && RekrutPlayer < 3 ||
            VarCard2 == 3 && RekrutPlayer < 4 || VarCard2 == 4 && RekrutPlayer < 3 || VarCard2 == 5 && RekrutPlayer < 3 ||
            VarCard2 == 6 && RekrutPlayer < 4 || VarCard2 == 7 && RekrutPlayer < 0 || VarCard2 == 8 && RekrutPlayer < 0 ||
            VarCard2 == 9 && RekrutPlayer < 5 || VarCard2 == 10 && CrystalPlayer < 10 || VarCard2 == 11 && CrystalPlayer < 5 ||
            VarCard2 == 12 && CrystalPlayer < 7 || VarCard2 == 13 && CrystalPlayer < 3 || VarCard2 == 14 && CrystalPlayer < 4 ||
            VarCard2 == 15 && CrystalPlayer < 6 || VarCard2 == 16 && CrystalPlayer < 3 || VarCard2 == 17 && CrystalPlayer < 4 ||
            VarCard2 == 18 && CrystalPlayer < 0 || VarCard2 == 19 && CrystalPlayer < 8 || VarCard2 == 20 && StonesPlayer < 0 ||
            VarCard2 == 21 && StonesPlayer < 3 || VarCard2 == 22 && StonesPlayer < 6 || VarCard2 == 23 && StonesPlayer < 10 ||
            VarCard2 == 24 && StonesPlayer < 10 || VarCard2 == 25 && StonesPlayer < 8 || VarCard2 == 26 && StonesPlayer < 5 ||
            VarCard2 == 27 && StonesPlayer < 5 || VarCard2 == 28 && StonesPlayer < 3 || VarCard2 == 29 && StonesPlayer < 10)
        {
            Card2Enabled = false;
        }
        else Card2Enabled = true;

        // Slot 3 uses the same thresholds. For example, with 6 crystals, card 15 (needs 6) stays
        // enabled while card 19 (needs 8) turns red.
        if (VarCard3 == 0 && RekrutPlayer < 10 || VarCard3 == 1 && RekrutPlayer < 4 || VarCard3 == 2 && RekrutPlayer < 3 ||
            VarCard3 == 3 && RekrutPlayer < 4 || VarCard3 == 4 && RekrutPlayer < 3 || VarCard3 == 5 && RekrutPlayer < 3 ||
            VarCard3 == 6 && RekrutPlayer < 4 || VarCard3 == 7 && RekrutPlayer < 0 || VarCard3 == 8 && RekrutPlayer < 0 ||
            VarCard3 == 9 && RekrutPlayer < 5 || VarCard3 == 10 && CrystalPlayer < 10 || VarCard3 == 11 && CrystalPlayer < 5 ||
            VarCard3 == 12 && CrystalPlayer < 7 || VarCard3 == 13 && CrystalPlayer < 3 || VarCard3 == 14 && CrystalPlayer < 4 ||
            VarCard3 == 15 && CrystalPlayer < 6 || VarCard3 == 16 && CrystalPlayer < 3 || VarCard3 == 17 && CrystalPlayer < 4 ||
            VarCard3 == 18 && CrystalPlayer < 0 || VarCard3 == 19 && CrystalPlayer < 8 || VarCard3 == 20 && StonesPlayer < 0 ||
            VarCard3 == 21 && StonesPlayer < 3 || VarCard3 == 22 && StonesPlayer < 6 || VarCard3 == 23 && StonesPlayer < 10 ||
            VarCard3 == 24 && StonesPlayer < 10 || VarCard3 == 25 && StonesPlayer < 8 || VarCard3 == 26 && StonesPlayer < 5 ||
            VarCard3 == 27 && StonesPlayer < 5 || VarCard3 == 28 && StonesPlayer < 3 || VarCard3 == 29 && StonesPlayer < 10)
        {
            Card3Enabled = false;
        }
        else Card3Enabled = true;

        // Slot 4 uses the same table, checked against the counters as they stand after this
        // frame's play step but before the clamps below.
        if (VarCard4 == 0 && RekrutPlayer < 10 || VarCard4 == 1 && RekrutPlayer < 4 || VarCard4 == 2 && RekrutPlayer < 3 ||
            VarCard4 == 3 && RekrutPlayer < 4 || VarCard4 == 4 && RekrutPlayer < 3 || VarCard4 == 5 && RekrutPlayer < 3 ||
            VarCard4 == 6 && RekrutPlayer < 4 || VarCard4 == 7 && RekrutPlayer < 0 || VarCard4 == 8 && RekrutPlayer < 0 ||
            VarCard4 == 9 && RekrutPlayer < 5 || VarCard4 == 10 && CrystalPlayer < 10 || VarCard4 == 11 && CrystalPlayer < 5 ||
            VarCard4 == 12 && CrystalPlayer < 7 || VarCard4 == 13 && CrystalPlayer < 3 || VarCard4 == 14 && CrystalPlayer < 4 ||
            VarCard4 == 15 && CrystalPlayer < 6 || VarCard4 == 16 && CrystalPlayer < 3 || VarCard4 == 17 && CrystalPlayer < 4 ||
            VarCard4 == 18 && CrystalPlayer < 0 || VarCard4 == 19 && CrystalPlayer < 8 || VarCard4 == 20 && StonesPlayer < 0 ||
            VarCard4 == 21 && StonesPlayer < 3 || VarCard4 == 22 && StonesPlayer < 6 || VarCard4 == 23 && StonesPlayer < 10 ||
            VarCard4 == 24 && StonesPlayer < 10 || VarCard4 == 25 && StonesPlayer < 8 || VarCard4 == 26 && StonesPlayer < 5 ||
            VarCard4 == 27 && StonesPlayer < 5 || VarCard4 == 28 && StonesPlayer < 3 || VarCard4 == 29 && StonesPlayer < 10)
        {
            Card4Enabled = false;
        }
        else Card4Enabled = true;

        // The result for slot 5 controls the drag check on this frame and, one frame later, the
        // red tint.
        if (VarCard5 == 0 && RekrutPlayer < 10 || VarCard5 == 1 && RekrutPlayer < 4 || VarCard5 == 2 && RekrutPlayer < 3 ||
            VarCard5 == 3 && RekrutPlayer < 4 || VarCard5 == 4 && RekrutPlayer < 3 || VarCard5 == 5 && RekrutPlayer < 3 ||
            VarCard5 == 6 && RekrutPlayer < 4 || VarCard5 == 7 && RekrutPlayer < 0 || VarCard5 == 8 && RekrutPlayer < 0 ||
            VarCard5 == 9 && RekrutPlayer < 5 || VarCard5 == 10 && CrystalPlayer < 10 || VarCard5 == 11 && CrystalPlayer < 5 ||
            VarCard5 == 12 && CrystalPlayer < 7 || VarCard5 == 13 && CrystalPlayer < 3 || VarCard5 == 14 && CrystalPlayer < 4 ||
            VarCard5 == 15 && CrystalPlayer < 6 || VarCard5 == 16 && CrystalPlayer < 3 || VarCard5 == 17 && CrystalPlayer < 4 ||
            VarCard5 == 18 && CrystalPlayer < 0 || VarCard5 == 19 && CrystalPlayer < 8 || VarCard5 == 20 && StonesPlayer < 0 ||
            VarCard5 == 21 && StonesPlayer < 3 || VarCard5 == 22 && StonesPlayer < 6 || VarCard5 == 23 && StonesPlayer < 10 ||
            VarCard5 == 24 && StonesPlayer < 10 || VarCard5 == 25 && StonesPlayer < 8 || VarCard5 == 26 && StonesPlayer < 5 ||
            VarCard5 == 27 && StonesPlayer < 5 || VarCard5 == 28 && StonesPlayer < 3 || VarCard5 == 29 && StonesPlayer < 10)
        {
            Card5Enabled = false;
        }
        else Card5Enabled = true;

		// The clamps run after the play step and before the models and end checks, so a count that
		// a card drove below zero is shown and judged as zero. Cards that break walls compute the
		// overflow from the wall before clamping, so an enemy wall already clamped to 0 passes all
		// of the damage on to the tower.
		if (TowerEnemy < 0) 
		{
			TowerEnemy = 0;
		}
		if (WallEnemy < 0) 
		{
			WallEnemy = 0;
		}
		// Producers have a floor of 1 rather than 0.
		if (ShahtaEnemy < 1) 
		{
			ShahtaEnemy = 1;
		}
		if (StonesEnemy < 0) 
		{
			StonesEnemy = 0;
		}
		if (MagicEnemy < 1) 
		{
			MagicEnemy = 1;
		}
		if (CrystalEnemy < 0) 
		{
			CrystalEnemy = 0;
		}
		if (LagerEnemy < 1) 
		{
			LagerEnemy = 1;
		}
		if (RekrutEnemy < 0) 
		{
			RekrutEnemy = 0;
		}
		// The player's counters are clamped by the same rules as the enemy's, in the same order.
		if (TowerPlayer < 0) 
		{
			TowerPlayer = 0;
		}
		if (WallPlayer < 0) 
		{
			WallPlayer = 0;
		}
		if (ShahtaPlayer < 1) 
		{
			ShahtaPlayer = 1;
		}
		if (StonesPlayer < 0) 
		{
			StonesPlayer = 0;
		}
		if (MagicPlayer < 1) 
		{
			MagicPlayer = 1;
		}
		if (CrystalPlayer < 0) 
		{
			CrystalPlayer = 0;
		}
		if (LagerPlayer < 1) 
		{
			LagerPlayer = 1;
		}
		if (RekrutPlayer < 0) 
		{
			RekrutPlayer = 0;
		}
		
		
		
		// The tower anchors are placed again from MCamera on every frame, at x 0.225 and 0.745 of
		// the view. Each tower model takes only the anchor's x, a fixed z of 0.4 and a y of -1.1
		// plus the count divided by 50, so the starting 15 puts a tower at y -0.8 and a count of
		// 100 puts it at 0.9.
		TowerPx.transform.position = MCamera.ViewportToWorldPoint(new Vector3(0.225f, 0.25f, 10f));
		TowerEx.transform.position = MCamera.ViewportToWorldPoint(new Vector3(0.745f, 0.25f, 10f));
		// The division is by the float 50f, so the count is not cut down to a whole number before
		// it is scaled.
		TowerP.transform.position = new Vector3(TowerPx.transform.position.x, -1.1f + TowerPlayer / 50f, 0.4f);
		TowerE.transform.position = new Vector3(TowerEx.transform.position.x, -1.1f + TowerEnemy / 50f, 0.4f);
		
		// Walls follow the same rule at x 0.335 and 0.635 of the view, with a base of -2.2 and one
		// unit of height per 20 points, so the starting wall of 10 sits at y -1.7 and a wall of 40
		// at -0.2.
		WallPx.transform.position = MCamera.ViewportToWorldPoint(new Vector3(0.335f, 0.25f, 10f));
		WallEx.transform.position = MCamera.ViewportToWorldPoint(new Vector3(0.635f, 0.25f, 10f));
		WallP.transform.position = new Vector3(WallPx.transform.position.x, -2.2f + WallPlayer / 20f, 0.4f);
		WallE.transform.position = new Vector3(WallEx.transform.position.x, -2.2f + WallEnemy / 20f, 0.4f);
		

		
		// The enemy picks a card only while Turn is 2 and neither end flag is set, so after a win
		// or loss this block stays idle.
		if (GlobalVars.Turn == 2 && Victory == false && Defeat == false) {
			// The int overload excludes its maximum, so this draws 0..29, as the player's refills do.
			VarCardE = Random.Range(0, 30);
			
			// This cost table matches the player's tables above, but it is checked against the
			// enemy's own recruits, crystals and stones. Cards 0–9 cost recruits, 10–19 cost
			// crystals and 20–29 cost stones.
			if (VarCardE == 0 && RekrutEnemy < 10 || VarCardE == 1 && RekrutEnemy < 4 || VarCardE == 2 && RekrutEnemy < 3 ||
			    VarCardE == 3 && RekrutEnemy < 4 || VarCardE == 4 && RekrutEnemy < 3 || VarCardE == 5 && RekrutEnemy < 3 ||
			    VarCardE == 6 && RekrutEnemy < 4 || VarCardE == 7 && RekrutEnemy < 0 || VarCardE == 8 && RekrutEnemy < 0 ||
			    VarCardE == 9 && RekrutEnemy < 5 || VarCardE == 10 && CrystalEnemy < 10 || VarCardE == 11 && CrystalEnemy < 5 ||
			    VarCardE == 12 && CrystalEnemy < 7 || VarCardE == 13 && CrystalEnemy < 3 || VarCardE == 14 && CrystalEnemy < 4 ||
			    VarCardE == 15 && CrystalEnemy < 6 || VarCardE == 16 && CrystalEnemy < 3 || VarCardE == 17 && CrystalEnemy < 4 ||
			    VarCardE == 18 && CrystalEnemy < 0 || VarCardE == 19 && CrystalEnemy < 8 || VarCardE == 20 && StonesEnemy < 0 ||
			    VarCardE == 21 && StonesEnemy < 3 || VarCardE == 22 && StonesEnemy < 6 || VarCardE == 23 && StonesEnemy < 10 ||
			    VarCardE == 24 && StonesEnemy < 10 || VarCardE == 25 && StonesEnemy < 8 || VarCardE == 26 && StonesEnemy < 5 ||
			    VarCardE == 27 && StonesEnemy < 5 || VarCardE == 28 && StonesEnemy < 3 || VarCardE == 29 && StonesEnemy < 10)
			{
				// An unaffordable draw leaves Turn at 2, so the block draws again on the next
				// frame. The enemy keeps drawing once per frame until it finds a card it can pay
				// for, and cards 7, 8, 18 and 20 always pass while the enemy's counts are
				// non-negative.
				GlobalVars.Turn = 2;
			}
			else 
			{
				// Setting Turn to 0 before starting the coroutine keeps this block from running
				// again on the next frame and starting a second coroutine while the first one
				// waits.
				GlobalVars.Turn = 0; 
				StartCoroutine(wait());
			}
		}
		
		// The player wins with a tower above 99 or an enemy tower below 1. Because the clamp has
		// already raised negatives to 0, an enemy tower at 0 counts. The block runs again on each
		// later frame, so stopping the sound controller, moving the menu and printing the message
		// repeat while the victory sound plays only once.
		if (TowerPlayer > 99 || TowerEnemy < 1)
		{
            if (!VicSound)
            {
                audio.PlayOneShot(VictorySound, 1f);
                VicSound = true;
            }
			// GameObject.Find looks the object up by name on every call and finds only active
			// objects. An active object named Sound_controller with an AudioSource must exist, or
			// this line throws.
			GameObject.Find ("Sound_controller").audio.Stop();
			Victory = true;
			VictoryMenu.transform.position = new Vector3(0, 0, -1.5f);
			print("VICTORY!");
		}
		
		
		// Defeat mirrors victory: the enemy tower above 99 or the player's below 1, checked after
		// the victory test in the same frame.
		if (TowerEnemy > 99 || TowerPlayer < 1)
        {
            if (!DefSound)
            {
                audio.PlayOneShot(DefeatSound, 1f);
                DefSound = true;
            }
			GameObject.Find ("Sound_controller").audio.Stop();
			Defeat = true;
            DefeatMenu.transform.position = new Vector3(0, 0, -1.5f);
			print("Defeat!");
		}


		
	}
	
	/// <summary>
	/// Immediate-mode GUI, which Unity may call several times per frame, so the button and labels
	/// are built again on each call and no GUI state is kept between calls. The whole HUD
	/// disappears once either end flag is set or exitmenu is not 0.
	/// </summary>
	void OnGUI() 
	{
        if (exitmenu == 0 && Victory == false && Defeat == false)
        {
            // The button sits 105 pixels in from the right edge and 30 above the vertical middle.
            // Pressing it sets Turn to 2 whatever its value was, so the enemy block in Update
            // takes the next move without the player playing or paying for a card.
            if (GUI.Button(new Rect(Screen.width - 105, Screen.height / 2 - 30, 100, 30), btnTexture, guistyleButton))
            {
                print("Пропустить");
                GlobalVars.Turn = 2;
            }
            // Tower and wall counts for both sides share one row just above the middle. Their x
            // positions scale with the screen width: on a 1200-pixel screen, the player's tower is
            // at 200 and wall at 350, and the enemy's wall is at 1200 / 1.65 ≈ 727 and tower at
            // 1200 / 1.75 + 100 ≈ 786.
            GUI.Label(new Rect(Screen.width / 6, Screen.height / 2 - 20, 100, 20), "БАШНЯ " + TowerPlayer, guistyle1);
            GUI.Label(new Rect(Screen.width / 6 + 150, Screen.height / 2 - 20, 30, 20), "" + WallPlayer, guistyle1);
            GUI.Label(new Rect(Screen.width / 1.65f, Screen.height / 2 - 20, 30, 20), "" + WallEnemy, guistyle1);
            GUI.Label(new Rect(Screen.width / 1.75f + 100, Screen.height / 2 - 20, 100, 20), "БАШНЯ " + TowerEnemy, guistyle1);

            // The player's counters stack down the left edge in producer and resource pairs, with
            // each resource under the producer that newDay adds to it. The three resource lines
            // use their own styles.
            GUI.Label(new Rect(5, 10, 100, 20), " Шахта " + ShahtaPlayer, guistyle2);
            GUI.Label(new Rect(5, 30, 100, 20), " Камни " + StonesPlayer, guistyleStones); // My Stones
            GUI.Label(new Rect(5, 60, 100, 20), " Магия " + MagicPlayer, guistyle2);
            GUI.Label(new Rect(5, 80, 100, 20), " Крист. " + CrystalPlayer, guistyleCrystal); // My Crystal
            GUI.Label(new Rect(5, 110, 100, 20), " Лагерь " + LagerPlayer, guistyle2);
            GUI.Label(new Rect(5, 130, 100, 20), " Рекрут " + RekrutPlayer, guistyleRekrut); // My Rekrut


            // The enemy's column mirrors the player's, 105 pixels in from the right edge, in the
            // same pair order.
            GUI.Label(new Rect(Screen.width - 105, 10, 100, 20), " Шахта " + ShahtaEnemy, guistyle2);
            GUI.Label(new Rect(Screen.width - 105, 30, 100, 20), " Камни " + StonesEnemy, guistyleStones); // E Stones       
            GUI.Label(new Rect(Screen.width - 105, 60, 100, 20), " Магия " + MagicEnemy, guistyle2);
            GUI.Label(new Rect(Screen.width - 105, 80, 100, 20), " Крист. " + CrystalEnemy, guistyleCrystal); // E Crystal
            GUI.Label(new Rect(Screen.width - 105, 110, 100, 20), " Лагерь " + LagerEnemy, guistyle2);
            GUI.Label(new Rect(Screen.width - 105, 130, 100, 20), " Рекрут " + RekrutEnemy, guistyleRekrut); // E Rekrut
            // The turn label reads Turn directly. Only 1 gives the player's text, so both 2 and
            // the waiting value 0 show the enemy's.
            if (GlobalVars.Turn == 1)
            {
                GUI.Label(new Rect(10, Screen.height / 2 - 20, 100, 20), "Ваш ход", guistyle1);
            }
            else GUI.Label(new Rect(10, Screen.height / 2 - 20, 100, 20), "Ход противника", guistyle1);
        }
	}
	
	/// <summary>
	/// Applies the effect of the card in slot 1, takes its cost from the player's counters and, in
	/// every branch except card 19, passes the move by setting Turn to 2. Each branch also requires
	/// Turn to be 1, so a call outside the player's move changes nothing. Costs are subtracted
	/// without any check here, because Update only lets a card be dragged after its cost test has
	/// passed. This method does not call newDay; production comes only after the enemy's move.
	/// </summary>
	void fire1Card()
	{
            // Hits the enemy tower directly, without touching the wall, for the full cost of 10
            // recruits.
            if (VarCard1 == 0 && GlobalVars.Turn == 1) //Асассин
            {
                audio.PlayOneShot(Angattack, 1f);
                TowerEnemy = TowerEnemy - 10;
                RekrutPlayer = RekrutPlayer - 10;
                GlobalVars.Turn = 2;

            }
            // Tower and wall damage are applied separately, so the wall absorbs none of the 6
            // tower damage. A wall below 5 goes negative here and is clamped to 0 later in the
            // same Update.
            if (VarCard1 == 1 && GlobalVars.Turn == 1) //Монстр
            {
                audio.PlayOneShot(AttackMonstr, 1f);
                TowerEnemy = TowerEnemy - 6;
                WallEnemy = WallEnemy - 5;
                RekrutPlayer = RekrutPlayer - 4;
                GlobalVars.Turn = 2;
            }
            // Wall-first damage: the wall absorbs what it can and the rest reaches the tower. With
            // WallEnemy at 4, the tower loses 6 - 4 = 2 and the wall becomes 0. With WallEnemy at
            // 9, the wall drops to 3 and the tower is not touched. The card also takes 2 enemy
            // recruits.
            if (VarCard1 == 2 && GlobalVars.Turn == 1) //Налётчик
            {
                audio.PlayOneShot(AttackMonstr, 1f);
                RekrutEnemy = RekrutEnemy - 2;
                RekrutPlayer = RekrutPlayer - 3;
                if (WallEnemy < 6)
                {
                    TowerEnemy = TowerEnemy - (6 - WallEnemy);
                    WallEnemy = 0;

                }
                else WallEnemy = WallEnemy - 6;
                GlobalVars.Turn = 2;
            }
            // Same wall-first rule with 8 damage. A wall of exactly 8 goes to 0 through the else
            // branch, and the tower keeps its full count.
            if (VarCard1 == 3 && GlobalVars.Turn == 1) //Страйк
            {
                audio.PlayOneShot(AttackMonstr, 1f);
                RekrutPlayer = RekrutPlayer - 4;
                if (WallEnemy < 8)
                {
                    TowerEnemy = TowerEnemy - (8 - WallEnemy);
                    WallEnemy = 0;

                }
                else WallEnemy = WallEnemy - 8;
                GlobalVars.Turn = 2;
            }
            // Takes 4 from the enemy tower past the wall, for 3 recruits.
            if (VarCard1 == 4 && GlobalVars.Turn == 1) //Враг
            {
                audio.PlayOneShot(Demage, 1f);
                RekrutPlayer = RekrutPlayer - 3;
                TowerEnemy = TowerEnemy - 4;
                GlobalVars.Turn = 2;
            }
            // Raises the player's recruit production, so every later newDay adds one more recruit.
            if (VarCard1 == 5 && GlobalVars.Turn == 1) //Тренер
            {
                audio.PlayOneShot(Trayn, 1f);
                LagerPlayer = LagerPlayer + 1;
                RekrutPlayer = RekrutPlayer - 3;
                GlobalVars.Turn = 2;
            }
            // Deals 8 to the enemy wall only. When the wall is smaller, nothing carries over to
            // the tower; the surplus makes the wall negative until the clamp.
            if (VarCard1 == 6 && GlobalVars.Turn == 1) //Дракон
            {
                audio.PlayOneShot(Demage, 1f);
                WallEnemy = WallEnemy - 8;
                RekrutPlayer = RekrutPlayer - 4;
                GlobalVars.Turn = 2;
            }
            // Costs nothing and adds 3 recruits, which is why its cost row in Update tests against
            // 0.
            if (VarCard1 == 7 && GlobalVars.Turn == 1) //Шторм
            {
                audio.PlayOneShot(GoodSound, 1f);
                RekrutPlayer = RekrutPlayer + 3;
                GlobalVars.Turn = 2;
            }
            // Lowers all six producers on both sides by 1. When played here, the clamp later in
            // the same Update raises any producer at 0 back to 1, so with every producer at its
            // starting 1 the card has no lasting effect.
            if (VarCard1 == 8 && GlobalVars.Turn == 1) //Путеводитель
            {
                audio.PlayOneShot(AttackMonstr, 1f);
                LagerPlayer = LagerPlayer - 1;
                LagerEnemy = LagerEnemy - 1;
                ShahtaPlayer = ShahtaPlayer - 1;
                ShahtaEnemy = ShahtaEnemy - 1;
                MagicPlayer = MagicPlayer - 1;
                MagicEnemy = MagicEnemy - 1;
                GlobalVars.Turn = 2;
            }
            // Wall-first damage of 10 for 5 recruits. For example, with WallEnemy at 3, the tower
            // loses 7 and the wall is set to 0.
            if (VarCard1 == 9 && GlobalVars.Turn == 1) //Атаман
            {
                audio.PlayOneShot(AttackMonstr, 1f);
                RekrutPlayer = RekrutPlayer - 5;
                if (WallEnemy < 10)
                {
                    TowerEnemy = TowerEnemy - (10 - WallEnemy);
                    WallEnemy = 0;

                }
                else WallEnemy = WallEnemy - 10;
                GlobalVars.Turn = 2;
            }
            // Direct tower damage of 10, paid in crystals instead of recruits.
            if (VarCard1 == 10 && GlobalVars.Turn == 1) //Огонь
            {
                audio.PlayOneShot(AttackMonstr, 1f);
                TowerEnemy = TowerEnemy - 10;
                CrystalPlayer = CrystalPlayer - 10;
                GlobalVars.Turn = 2;
            }
            // Lowers the enemy's recruit production, which the clamp keeps at no less than 1.
            if (VarCard1 == 11 && GlobalVars.Turn == 1) //Массовое Поражение
            {
                audio.PlayOneShot(Magic, 1f);
                LagerEnemy = LagerEnemy - 1;
                CrystalPlayer = CrystalPlayer - 5;
                GlobalVars.Turn = 2;
            }
            // Lowers the enemy's recruit production and takes 5 of its recruits, for 7 crystals.
            if (VarCard1 == 12 && GlobalVars.Turn == 1) //Землетрясение
            {
                audio.PlayOneShot(Magic, 1f);
                LagerEnemy = LagerEnemy - 1;
                RekrutEnemy = RekrutEnemy - 5;
                CrystalPlayer = CrystalPlayer - 7;
                GlobalVars.Turn = 2;
            }
            // Cards 13, 14 and 15 raise crystal production by 1, 2 and 3 for 3, 4 and 6 crystals.
            if (VarCard1 == 13 && GlobalVars.Turn == 1) //Маленькое Расширение
            {
                audio.PlayOneShot(GoodSound, 1f);
                MagicPlayer = MagicPlayer + 1;
                CrystalPlayer = CrystalPlayer - 3;
                GlobalVars.Turn = 2;
            }
            if (VarCard1 == 14 && GlobalVars.Turn == 1) //Расширение
            {
                audio.PlayOneShot(GoodSound, 1f);
                MagicPlayer = MagicPlayer + 2;
                CrystalPlayer = CrystalPlayer - 4;
                GlobalVars.Turn = 2;
            }
            if (VarCard1 == 15 && GlobalVars.Turn == 1) //Большое Расширение
            {
                audio.PlayOneShot(GoodSound, 1f);
                MagicPlayer = MagicPlayer + 3;
                CrystalPlayer = CrystalPlayer - 6;
                GlobalVars.Turn = 2;
            }
            // Takes 6 from the enemy wall with no carry-over to the tower, and 3 enemy recruits.
            if (VarCard1 == 16 && GlobalVars.Turn == 1) //Вспышка
            {
                audio.PlayOneShot(Demage, 1f);
                WallEnemy = WallEnemy - 6;
                RekrutEnemy = RekrutEnemy - 3;
                CrystalPlayer = CrystalPlayer - 3;
                GlobalVars.Turn = 2;
            }
            // Lowers both walls by 5 and the enemy tower by 5, so the player's own wall shrinks as
            // well.
            if (VarCard1 == 17 && GlobalVars.Turn == 1) //Вспышка
            {
                audio.PlayOneShot(Demage, 1f);
                WallEnemy = WallEnemy - 5;
                WallPlayer = WallPlayer - 5;
                TowerEnemy = TowerEnemy - 5;
                CrystalPlayer = CrystalPlayer - 4;
                GlobalVars.Turn = 2;
            }
            // Costs nothing and adds 5 stones and 5 crystals.
            if (VarCard1 == 18 && GlobalVars.Turn == 1) //Обмен
            {
                audio.PlayOneShot(ResCollect, 1f);
                StonesPlayer = StonesPlayer + 5;
                CrystalPlayer = CrystalPlayer + 5;
                GlobalVars.Turn = 2;
            }
            // The only branch here that leaves Turn at 1. After it, the player moves again, and
            // the enemy neither plays nor produces in between.
            if (VarCard1 == 19 && GlobalVars.Turn == 1) //Взрыв
            {
                audio.PlayOneShot(GoodSound, 1f);
                WallPlayer = WallPlayer + 5;
                TowerPlayer = TowerPlayer + 8;
                CrystalPlayer = CrystalPlayer - 8;
            }
            // Costs nothing: it raises stone production by 1 and adds 2 stones at once.
            if (VarCard1 == 20 && GlobalVars.Turn == 1) //Шахта
            {
                audio.PlayOneShot(ResCollect, 1f);
                ShahtaPlayer = ShahtaPlayer + 1;
                StonesPlayer = StonesPlayer + 2;
                GlobalVars.Turn = 2;
            }
            // Cards 21 to 24 turn stones into wall and tower: 3 stones for 5 wall and 2 tower, up
            // to 10 stones for 5 wall and 15 tower.
            if (VarCard1 == 21 && GlobalVars.Turn == 1) //Малая Башня
            {
                audio.PlayOneShot(Building, 1f);
                WallPlayer = WallPlayer + 5;
                TowerPlayer = TowerPlayer + 2;
                StonesPlayer = StonesPlayer - 3;
                GlobalVars.Turn = 2;
            }
            if (VarCard1 == 22 && GlobalVars.Turn == 1) //Башня
            {
                audio.PlayOneShot(Building, 1f);
                WallPlayer = WallPlayer + 10;
                TowerPlayer = TowerPlayer + 3;
                StonesPlayer = StonesPlayer - 6;
                GlobalVars.Turn = 2;
            }
            if (VarCard1 == 23 && GlobalVars.Turn == 1) //Большая Башня
            {
                audio.PlayOneShot(Building, 1f);
                WallPlayer = WallPlayer + 12;
                TowerPlayer = TowerPlayer + 10;
                StonesPlayer = StonesPlayer - 10;
                GlobalVars.Turn = 2;
            }
            if (VarCard1 == 24 && GlobalVars.Turn == 1) //Замок
            {
                audio.PlayOneShot(Building, 1f);
                WallPlayer = WallPlayer + 5;
                TowerPlayer = TowerPlayer + 15;
                StonesPlayer = StonesPlayer - 10;
                GlobalVars.Turn = 2;
            }
            // Adds 5 to the tower and raises recruit production by 1, paid in stones.
            if (VarCard1 == 25 && GlobalVars.Turn == 1) //Казарма
            {
                audio.PlayOneShot(GoodSound, 1f);
                TowerPlayer = TowerPlayer + 5;
                LagerPlayer = LagerPlayer + 1;
                StonesPlayer = StonesPlayer - 8;
                GlobalVars.Turn = 2;
            }
            // Wall-first damage of 8 paid in stones, the stone-cost version of card 3.
            if (VarCard1 == 26 && GlobalVars.Turn == 1) //Выстрел
            {
                audio.PlayOneShot(Demage, 1f);
                StonesPlayer = StonesPlayer - 5;
                if (WallEnemy < 8)
                {
                    TowerEnemy = TowerEnemy - (8 - WallEnemy);
                    WallEnemy = 0;

                }
                else WallEnemy = WallEnemy - 8;
                GlobalVars.Turn = 2;
            }
            // Adds 5 to the tower and raises crystal production by 1, for 5 stones.
            if (VarCard1 == 27 && GlobalVars.Turn == 1) //Исследование
            {
                audio.PlayOneShot(GoodSound, 1f);
                TowerPlayer = TowerPlayer + 5;
                MagicPlayer = MagicPlayer + 1;
                StonesPlayer = StonesPlayer - 5;
                GlobalVars.Turn = 2;
            }
            // Adds 5 to the tower for 3 stones.
            if (VarCard1 == 28 && GlobalVars.Turn == 1) //Заброшенная
            {
                audio.PlayOneShot(ResCollect, 1f);
                TowerPlayer = TowerPlayer + 5;
                StonesPlayer = StonesPlayer - 3;
                GlobalVars.Turn = 2;
            }
            // Wall-first damage of 10 for 10 stones. For example, with WallEnemy at 10, the wall
            // drops to 0 through the else branch and no damage carries over.
            if (VarCard1 == 29 && GlobalVars.Turn == 1) //Катапульта
            {
                audio.PlayOneShot(Catapult, 1f);
                StonesPlayer = StonesPlayer - 10;
                if (WallEnemy < 10)
                {
                    TowerEnemy = TowerEnemy - (10 - WallEnemy);
                    WallEnemy = 0;

                }
                else WallEnemy = WallEnemy - 10;
                GlobalVars.Turn = 2;
            }
	}
	
	/// <summary>
	/// Same effect table as fire1Card, read from VarCard2. The five slot methods differ only in
	/// which slot number they test, so a change to a card's effect has to be repeated in all five
	/// and, with the sides swapped, in fireCardEnemy.
	/// </summary>
	void fire2Card()
	{
		
		 if (VarCard2 == 0 && GlobalVars.Turn == 1) //Асассин
                        {
                            audio.PlayOneShot(Angattack, 1f);
                            TowerEnemy = TowerEnemy - 10;
                            RekrutPlayer = RekrutPlayer - 10;
                            GlobalVars.Turn = 2;

                        }
                        if (VarCard2 == 1 && GlobalVars.Turn == 1) //Монстр
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            TowerEnemy = TowerEnemy - 6;
                            WallEnemy = WallEnemy - 5;
                            RekrutPlayer = RekrutPlayer - 4;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard2 == 2 && GlobalVars.Turn == 1) //Налётчик
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            RekrutEnemy = RekrutEnemy - 2;
                            RekrutPlayer = RekrutPlayer - 3;
                            // With WallEnemy already at 0, the whole 6 reaches the tower: 6 - 0 =
                            // 6.
                            if (WallEnemy < 6)
                            {
                                TowerEnemy = TowerEnemy - (6 - WallEnemy);
                                WallEnemy = 0;

                             }
                            else WallEnemy = WallEnemy - 6;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard2 == 3 && GlobalVars.Turn == 1) //Страйк
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            RekrutPlayer = RekrutPlayer - 4;
                            if (WallEnemy < 8)
                            {
                                TowerEnemy = TowerEnemy - (8 - WallEnemy);
                                WallEnemy = 0;

                             }
                            else WallEnemy = WallEnemy - 8;
                            GlobalVars.Turn = 2;            
                        }
                        if (VarCard2 == 4 && GlobalVars.Turn == 1) //Враг
                        {
                            audio.PlayOneShot(Demage, 1f);
                            RekrutPlayer = RekrutPlayer - 3;
                            TowerEnemy = TowerEnemy - 4;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard2 == 5 && GlobalVars.Turn == 1) //Тренер
                        {
                            audio.PlayOneShot(Trayn, 1f);
                            LagerPlayer = LagerPlayer + 1;
                            RekrutPlayer = RekrutPlayer - 3;
                            GlobalVars.Turn = 2;            
                        }
                        if (VarCard2 == 6 && GlobalVars.Turn == 1) //Дракон
                        {
                            audio.PlayOneShot(Demage, 1f); 
                            WallEnemy = WallEnemy - 8;
                            RekrutPlayer = RekrutPlayer - 4;
                            GlobalVars.Turn = 2;            
                        }
                        if (VarCard2 == 7 && GlobalVars.Turn == 1) //Шторм
                        {
                            audio.PlayOneShot(GoodSound, 1f); 
                            RekrutPlayer = RekrutPlayer + 3;
                            GlobalVars.Turn = 2;            
                        }
                        // Lowers every producer on both sides; the clamp in the same Update keeps
                        // each at no less than 1.
                        if (VarCard2 == 8 && GlobalVars.Turn == 1) //Путеводитель
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            LagerPlayer = LagerPlayer - 1;
                            LagerEnemy = LagerEnemy - 1;
                            ShahtaPlayer = ShahtaPlayer - 1;
                            ShahtaEnemy = ShahtaEnemy - 1;
                            MagicPlayer = MagicPlayer - 1;
                            MagicEnemy = MagicEnemy - 1;
                            GlobalVars.Turn = 2;            
                        }
                        if (VarCard2 == 9 && GlobalVars.Turn == 1) //Атаман
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            RekrutPlayer = RekrutPlayer - 5;
                            if (WallEnemy < 10)
                            {
                                TowerEnemy = TowerEnemy - (10 - WallEnemy);
                                WallEnemy = 0;

                             }
                            else WallEnemy = WallEnemy - 10;
                            GlobalVars.Turn = 2;             
                        }
                        // Crystals are taken without any check here, because the crystal test in
                        // Update has already passed for this card.
                        if (VarCard2 == 10 && GlobalVars.Turn == 1) //Огонь
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            TowerEnemy = TowerEnemy - 10;
                            CrystalPlayer = CrystalPlayer - 10;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard2 == 11 && GlobalVars.Turn == 1) //Массовое Поражение
                        {
                            audio.PlayOneShot(Magic, 1f);
                            LagerEnemy = LagerEnemy - 1;
                            CrystalPlayer = CrystalPlayer - 5;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard2 == 12 && GlobalVars.Turn == 1) //Землетрясение
                        {
                            audio.PlayOneShot(Magic, 1f);
                            LagerEnemy = LagerEnemy - 1;
                            RekrutEnemy = RekrutEnemy - 5;
                            CrystalPlayer = CrystalPlayer - 7;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard2 == 13 && GlobalVars.Turn == 1) //Маленькое Расширение
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            MagicPlayer = MagicPlayer + 1;
                            CrystalPlayer = CrystalPlayer - 3;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard2 == 14 && GlobalVars.Turn == 1) //Расширение
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            MagicPlayer = MagicPlayer + 2;
                            CrystalPlayer = CrystalPlayer - 4; 
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard2 == 15 && GlobalVars.Turn == 1) //Большое Расширение
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            MagicPlayer = MagicPlayer + 3;
                            CrystalPlayer = CrystalPlayer - 6;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard2 == 16 && GlobalVars.Turn == 1) //Вспышка
                        {
                            audio.PlayOneShot(Demage, 1f);
                            WallEnemy = WallEnemy - 6;
                            RekrutEnemy = RekrutEnemy - 3;
                            CrystalPlayer = CrystalPlayer - 3;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard2 == 17 && GlobalVars.Turn == 1) //Вспышка
                        {
                            audio.PlayOneShot(Demage, 1f);
                            WallEnemy = WallEnemy - 5;
                            WallPlayer = WallPlayer - 5;
                            TowerEnemy = TowerEnemy - 5;
                            CrystalPlayer = CrystalPlayer - 4;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard2 == 18 && GlobalVars.Turn == 1) //Обмен
                        {
                            audio.PlayOneShot(ResCollect, 1f);
                            StonesPlayer = StonesPlayer + 5;
                            CrystalPlayer = CrystalPlayer + 5;
                            GlobalVars.Turn = 2;
                        }
                        // Turn stays at 1 after this branch, so the player keeps the move.
                        if (VarCard2 == 19 && GlobalVars.Turn == 1) //Взрыв
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            WallPlayer = WallPlayer + 5;
                            TowerPlayer = TowerPlayer + 8;
                            CrystalPlayer = CrystalPlayer - 8;
                        }
                        if (VarCard2 == 20 && GlobalVars.Turn == 1) //Шахта
                        {
                            audio.PlayOneShot(ResCollect, 1f);
                            ShahtaPlayer = ShahtaPlayer + 1;
                            StonesPlayer = StonesPlayer + 2;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard2 == 21 && GlobalVars.Turn == 1) //Малая Башня
                        {
                            audio.PlayOneShot(Building, 1f);    
                            WallPlayer = WallPlayer + 5;
                            TowerPlayer = TowerPlayer + 2;
                            StonesPlayer = StonesPlayer - 3;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard2 == 22 && GlobalVars.Turn == 1) //Башня
                        {
                            audio.PlayOneShot(Building, 1f);
                            WallPlayer = WallPlayer + 10;
                            TowerPlayer = TowerPlayer + 3;
                            StonesPlayer = StonesPlayer - 6;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard2 == 23 && GlobalVars.Turn == 1) //Большая Башня
                        {
                            audio.PlayOneShot(Building, 1f);
                            WallPlayer = WallPlayer + 12;
                            TowerPlayer = TowerPlayer + 10;
                            StonesPlayer = StonesPlayer - 10;
                            GlobalVars.Turn = 2;   
                        }
                        if (VarCard2 == 24 && GlobalVars.Turn == 1) //Замок
                        {
                            audio.PlayOneShot(Building, 1f);
                            WallPlayer = WallPlayer + 5;
                            TowerPlayer = TowerPlayer + 15;
                            StonesPlayer = StonesPlayer - 10;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard2 == 25 && GlobalVars.Turn == 1) //Казарма
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            TowerPlayer = TowerPlayer + 5;
                            LagerPlayer = LagerPlayer + 1;
                            StonesPlayer = StonesPlayer - 8;
                            GlobalVars.Turn = 2;
                        }
                        // For example, with WallEnemy at 7, the wall goes to 0 and the tower loses
                        // 1.
                        if (VarCard2 == 26 && GlobalVars.Turn == 1) //Выстрел
                        {
                            audio.PlayOneShot(Demage, 1f);
                            StonesPlayer = StonesPlayer - 5;
                            if (WallEnemy < 8)
                            {
                                TowerEnemy = TowerEnemy - (8 - WallEnemy);
                                WallEnemy = 0;

                             }
                            else WallEnemy = WallEnemy - 8;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard2 == 27 && GlobalVars.Turn == 1) //Исследование
                        {
                            audio.PlayOneShot(GoodSound, 1f); 
                            TowerPlayer = TowerPlayer + 5;
                            MagicPlayer = MagicPlayer + 1;
                            StonesPlayer = StonesPlayer - 5;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard2 == 28 && GlobalVars.Turn == 1) //Заброшенная
                        {
                            audio.PlayOneShot(ResCollect, 1f);
                            TowerPlayer = TowerPlayer + 5;
                            StonesPlayer = StonesPlayer - 3;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard2 == 29 && GlobalVars.Turn == 1) //Катапульта
                        {
                            audio.PlayOneShot(Catapult, 1f);
                            StonesPlayer = StonesPlayer - 10;
                            if (WallEnemy < 10)
                            {
                                TowerEnemy = TowerEnemy - (10 - WallEnemy);
                                WallEnemy = 0;

                             }
                            else WallEnemy = WallEnemy - 10; 
                            GlobalVars.Turn = 2;
                        }
		
	}
	
	/// <summary>
	/// Applies the card in slot 3. Update calls it only when that card has passed the play height,
	/// and its effect runs before the slot is drawn again.
	/// </summary>
	void fire3Card()
	{
		 if (VarCard3 == 0 && GlobalVars.Turn == 1) //Асассин
                        {
                            audio.PlayOneShot(Angattack, 1f);
                            TowerEnemy = TowerEnemy - 10;
                            RekrutPlayer = RekrutPlayer - 10;
                            GlobalVars.Turn = 2;

                        }
                        if (VarCard3 == 1 && GlobalVars.Turn == 1) //Монстр
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            TowerEnemy = TowerEnemy - 6;
                            WallEnemy = WallEnemy - 5;
                            RekrutPlayer = RekrutPlayer - 4;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard3 == 2 && GlobalVars.Turn == 1) //Налётчик
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            RekrutEnemy = RekrutEnemy - 2;
                            RekrutPlayer = RekrutPlayer - 3;
                            if (WallEnemy < 6)
                            {
                                TowerEnemy = TowerEnemy - (6 - WallEnemy);
                                WallEnemy = 0;

                             }
                            else WallEnemy = WallEnemy - 6;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard3 == 3 && GlobalVars.Turn == 1) //Страйк
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            RekrutPlayer = RekrutPlayer - 4;
                            // For example, with WallEnemy at 5, the tower loses 8 - 5 = 3.
                            if (WallEnemy < 8)
                            {
                                TowerEnemy = TowerEnemy - (8 - WallEnemy);
                                WallEnemy = 0;

                             }
                            else WallEnemy = WallEnemy - 8;
                            GlobalVars.Turn = 2; 
                        }
                        if (VarCard3 == 4 && GlobalVars.Turn == 1) //Враг
                        {
                            audio.PlayOneShot(Demage, 1f);
                            RekrutPlayer = RekrutPlayer - 3;
                            TowerEnemy = TowerEnemy - 4;
                            GlobalVars.Turn = 2; 
                        }
                        if (VarCard3 == 5 && GlobalVars.Turn == 1) //Тренер
                        {
                            audio.PlayOneShot(Trayn, 1f);
                            LagerPlayer = LagerPlayer + 1;
                            RekrutPlayer = RekrutPlayer - 3;
                            GlobalVars.Turn = 2; 
                        }
                        if (VarCard3 == 6 && GlobalVars.Turn == 1) //Дракон
                        {
                            audio.PlayOneShot(Demage, 1f);
                            WallEnemy = WallEnemy - 8;
                            RekrutPlayer = RekrutPlayer - 4;
                            GlobalVars.Turn = 2; 
                        }
                        if (VarCard3 == 7 && GlobalVars.Turn == 1) //Шторм
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            RekrutPlayer = RekrutPlayer + 3;
                            GlobalVars.Turn = 2; 
                        }
                        if (VarCard3 == 8 && GlobalVars.Turn == 1) //Путеводитель
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            LagerPlayer = LagerPlayer - 1;
                            LagerEnemy = LagerEnemy - 1;
                            ShahtaPlayer = ShahtaPlayer - 1;
                            ShahtaEnemy = ShahtaEnemy - 1;
                            MagicPlayer = MagicPlayer - 1;
                            MagicEnemy = MagicEnemy - 1;
                            GlobalVars.Turn = 2; 
                        }
                        if (VarCard3 == 9 && GlobalVars.Turn == 1) //Атаман
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            RekrutPlayer = RekrutPlayer - 5;
                            if (WallEnemy < 10)
                            {
                                TowerEnemy = TowerEnemy - (10 - WallEnemy);
                                WallEnemy = 0;

                             }
                            else WallEnemy = WallEnemy - 10;
                            GlobalVars.Turn = 2; 
                        }
                        if (VarCard3 == 10 && GlobalVars.Turn == 1) //Огонь
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            TowerEnemy = TowerEnemy - 10;
                            CrystalPlayer = CrystalPlayer - 10;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard3 == 11 && GlobalVars.Turn == 1) //Массовое Поражение
                        {
                            audio.PlayOneShot(Magic, 1f);
                            LagerEnemy = LagerEnemy - 1;
                            CrystalPlayer = CrystalPlayer - 5;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard3 == 12 && GlobalVars.Turn == 1) //Землетрясение
                        {
                            audio.PlayOneShot(Magic, 1f);
                            LagerEnemy = LagerEnemy - 1;
                            RekrutEnemy = RekrutEnemy - 5;
                            CrystalPlayer = CrystalPlayer - 7;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard3 == 13 && GlobalVars.Turn == 1) //Маленькое Расширение
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            MagicPlayer = MagicPlayer + 1;
                            CrystalPlayer = CrystalPlayer - 3;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard3 == 14 && GlobalVars.Turn == 1) //Расширение
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            MagicPlayer = MagicPlayer + 2;
                            CrystalPlayer = CrystalPlayer - 4; 
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard3 == 15 && GlobalVars.Turn == 1) //Большое Расширение
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            MagicPlayer = MagicPlayer + 3;
                            CrystalPlayer = CrystalPlayer - 6;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard3 == 16 && GlobalVars.Turn == 1) //Вспышка
                        {
                            audio.PlayOneShot(Demage, 1f);
                            WallEnemy = WallEnemy - 6;
                            RekrutEnemy = RekrutEnemy - 3;
                            CrystalPlayer = CrystalPlayer - 3;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard3 == 17 && GlobalVars.Turn == 1) //Вспышка
                        {
                            audio.PlayOneShot(Demage, 1f);
                            WallEnemy = WallEnemy - 5;
                            WallPlayer = WallPlayer - 5;
                            TowerEnemy = TowerEnemy - 5;
                            CrystalPlayer = CrystalPlayer - 4;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard3 == 18 && GlobalVars.Turn == 1) //Обмен
                        {
                            audio.PlayOneShot(ResCollect, 1f);
                            StonesPlayer = StonesPlayer + 5;
                            CrystalPlayer = CrystalPlayer + 5;
                            GlobalVars.Turn = 2;
                        }
                        // Leaves Turn at 1, unlike the other branches in this method.
                        if (VarCard3 == 19 && GlobalVars.Turn == 1) //Взрыв
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            WallPlayer = WallPlayer + 5;
                            TowerPlayer = TowerPlayer + 8;
                            CrystalPlayer = CrystalPlayer - 8;
                        }
                        if (VarCard3 == 20 && GlobalVars.Turn == 1) //Шахта
                        {
                            audio.PlayOneShot(ResCollect, 1f);
                            ShahtaPlayer = ShahtaPlayer + 1;
                            StonesPlayer = StonesPlayer + 2;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard3 == 21 && GlobalVars.Turn == 1) //Малая Башня
                        {
                            audio.PlayOneShot(Building, 1f);    
                            WallPlayer = WallPlayer + 5;
                            TowerPlayer = TowerPlayer + 2;
                            StonesPlayer = StonesPlayer - 3;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard3 == 22 && GlobalVars.Turn == 1) //Башня
                        {
                            audio.PlayOneShot(Building, 1f);
                            WallPlayer = WallPlayer + 10;
                            TowerPlayer = TowerPlayer + 3;
                            StonesPlayer = StonesPlayer - 6;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard3 == 23 && GlobalVars.Turn == 1) //Большая Башня
                        {
                            audio.PlayOneShot(Building, 1f);
                            WallPlayer = WallPlayer + 12;
                            TowerPlayer = TowerPlayer + 10;
                            StonesPlayer = StonesPlayer - 10;
                            GlobalVars.Turn = 2;   
                        }
                        if (VarCard3 == 24 && GlobalVars.Turn == 1) //Замок
                        {
                            audio.PlayOneShot(Building, 1f);
                            WallPlayer = WallPlayer + 5;
                            TowerPlayer = TowerPlayer + 15;
                            StonesPlayer = StonesPlayer - 10;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard3 == 25 && GlobalVars.Turn == 1) //Казарма
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            TowerPlayer = TowerPlayer + 5;
                            LagerPlayer = LagerPlayer + 1;
                            StonesPlayer = StonesPlayer - 8;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard3 == 26 && GlobalVars.Turn == 1) //Выстрел
                        {
                            audio.PlayOneShot(Demage, 1f);
                            StonesPlayer = StonesPlayer - 5;
                            if (WallEnemy < 8)
                            {
                                TowerEnemy = TowerEnemy - (8 - WallEnemy);
                                WallEnemy = 0;

                             }
                            else WallEnemy = WallEnemy - 8;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard3 == 27 && GlobalVars.Turn == 1) //Исследование
                        {
                            audio.PlayOneShot(GoodSound, 1f); 
                            TowerPlayer = TowerPlayer + 5;
                            MagicPlayer = MagicPlayer + 1;
                            StonesPlayer = StonesPlayer - 5;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard3 == 28 && GlobalVars.Turn == 1) //Заброшенная
                        {
                            audio.PlayOneShot(ResCollect, 1f);
                            TowerPlayer = TowerPlayer + 5;
                            StonesPlayer = StonesPlayer - 3;
                            GlobalVars.Turn = 2;
                        }
                        // With WallEnemy at 12, the wall drops to 2 and the tower is untouched.
                        if (VarCard3 == 29 && GlobalVars.Turn == 1) //Катапульта
                        {
                            audio.PlayOneShot(Catapult, 1f);
                            StonesPlayer = StonesPlayer - 10;
                            if (WallEnemy < 10)
                            {
                                TowerEnemy = TowerEnemy - (10 - WallEnemy);
                                WallEnemy = 0;

                             }
                            else WallEnemy = WallEnemy - 10; 
                            GlobalVars.Turn = 2;
                        }
		
	}
	
	/// <summary>
	/// Applies the card in slot 4 with the same rules as the other slot methods.
	/// </summary>
	void fire4Card()
	{
		
		 if (VarCard4 == 0 && GlobalVars.Turn == 1) //Асассин
                        {
                            audio.PlayOneShot(Angattack, 1f);
                            TowerEnemy = TowerEnemy - 10;
                            RekrutPlayer = RekrutPlayer - 10;
                            GlobalVars.Turn = 2;

                        }
                        if (VarCard4 == 1 && GlobalVars.Turn == 1) //Монстр
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            TowerEnemy = TowerEnemy - 6;
                            WallEnemy = WallEnemy - 5;
                            RekrutPlayer = RekrutPlayer - 4;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard4 == 2 && GlobalVars.Turn == 1) //Налётчик
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            RekrutEnemy = RekrutEnemy - 2;
                            RekrutPlayer = RekrutPlayer - 3;
                            if (WallEnemy < 6)
                            {
                                TowerEnemy = TowerEnemy - (6 - WallEnemy);
                                WallEnemy = 0;

                             }
                            else WallEnemy = WallEnemy - 6;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard4 == 3 && GlobalVars.Turn == 1) //Страйк
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            RekrutPlayer = RekrutPlayer - 4;
                            if (WallEnemy < 8)
                            {
                                TowerEnemy = TowerEnemy - (8 - WallEnemy);
                                WallEnemy = 0;

                             }
                            else WallEnemy = WallEnemy - 8;
                            GlobalVars.Turn = 2;            
                        }
                        if (VarCard4 == 4 && GlobalVars.Turn == 1) //Враг
                        {
                            audio.PlayOneShot(Demage, 1f);
                            RekrutPlayer = RekrutPlayer - 3;
                            TowerEnemy = TowerEnemy - 4;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard4 == 5 && GlobalVars.Turn == 1) //Тренер
                        {
                            audio.PlayOneShot(Trayn, 1f);
                            LagerPlayer = LagerPlayer + 1;
                            RekrutPlayer = RekrutPlayer - 3;
                            GlobalVars.Turn = 2;            
                        }
                        if (VarCard4 == 6 && GlobalVars.Turn == 1) //Дракон
                        {
                            audio.PlayOneShot(Demage, 1f); 
                            WallEnemy = WallEnemy - 8;
                            RekrutPlayer = RekrutPlayer - 4;
                            GlobalVars.Turn = 2;            
                        }
                        if (VarCard4 == 7 && GlobalVars.Turn == 1) //Шторм
                        {
                            audio.PlayOneShot(GoodSound, 1f); 
                            RekrutPlayer = RekrutPlayer + 3;
                            GlobalVars.Turn = 2;            
                        }
                        // Played from Update, so the clamps later in the same frame bring every
                        // producer that drops to 0 back to 1.
                        if (VarCard4 == 8 && GlobalVars.Turn == 1) //Путеводитель
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            LagerPlayer = LagerPlayer - 1;
                            LagerEnemy = LagerEnemy - 1;
                            ShahtaPlayer = ShahtaPlayer - 1;
                            ShahtaEnemy = ShahtaEnemy - 1;
                            MagicPlayer = MagicPlayer - 1;
                            MagicEnemy = MagicEnemy - 1;
                            GlobalVars.Turn = 2;            
                        }
                        if (VarCard4 == 9 && GlobalVars.Turn == 1) //Атаман
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            RekrutPlayer = RekrutPlayer - 5;
                            if (WallEnemy < 10)
                            {
                                TowerEnemy = TowerEnemy - (10 - WallEnemy);
                                WallEnemy = 0;

                             }
                            else WallEnemy = WallEnemy - 10;
                            GlobalVars.Turn = 2;             
                        }
                        if (VarCard4 == 10 && GlobalVars.Turn == 1) //Огонь
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            TowerEnemy = TowerEnemy - 10;
                            CrystalPlayer = CrystalPlayer - 10;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard4 == 11 && GlobalVars.Turn == 1) //Массовое Поражение
                        {
                            audio.PlayOneShot(Magic, 1f);
                            LagerEnemy = LagerEnemy - 1;
                            CrystalPlayer = CrystalPlayer - 5;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard4 == 12 && GlobalVars.Turn == 1) //Землетрясение
                        {
                            audio.PlayOneShot(Magic, 1f);
                            LagerEnemy = LagerEnemy - 1;
                            RekrutEnemy = RekrutEnemy - 5;
                            CrystalPlayer = CrystalPlayer - 7;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard4 == 13 && GlobalVars.Turn == 1) //Маленькое Расширение
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            MagicPlayer = MagicPlayer + 1;
                            CrystalPlayer = CrystalPlayer - 3;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard4 == 14 && GlobalVars.Turn == 1) //Расширение
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            MagicPlayer = MagicPlayer + 2;
                            CrystalPlayer = CrystalPlayer - 4; 
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard4 == 15 && GlobalVars.Turn == 1) //Большое Расширение
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            MagicPlayer = MagicPlayer + 3;
                            CrystalPlayer = CrystalPlayer - 6;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard4 == 16 && GlobalVars.Turn == 1) //Вспышка
                        {
                            audio.PlayOneShot(Demage, 1f);
                            WallEnemy = WallEnemy - 6;
                            RekrutEnemy = RekrutEnemy - 3;
                            CrystalPlayer = CrystalPlayer - 3;
                            GlobalVars.Turn = 2;
                        }
                        // With the player's wall at 3, this branch leaves it at -2, and the clamp
                        // in the same Update sets it to 0.
                        if (VarCard4 == 17 && GlobalVars.Turn == 1) //Вспышка
                        {
                            audio.PlayOneShot(Demage, 1f);
                            WallEnemy = WallEnemy - 5;
                            WallPlayer = WallPlayer - 5;
                            TowerEnemy = TowerEnemy - 5;
                            CrystalPlayer = CrystalPlayer - 4;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard4 == 18 && GlobalVars.Turn == 1) //Обмен
                        {
                            audio.PlayOneShot(ResCollect, 1f);
                            StonesPlayer = StonesPlayer + 5;
                            CrystalPlayer = CrystalPlayer + 5;
                            GlobalVars.Turn = 2;
                        }
                        // No change to Turn, so the player moves again.
                        if (VarCard4 == 19 && GlobalVars.Turn == 1) //Взрыв
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            WallPlayer = WallPlayer + 5;
                            TowerPlayer = TowerPlayer + 8;
                            CrystalPlayer = CrystalPlayer - 8;
                        }
                        if (VarCard4 == 20 && GlobalVars.Turn == 1) //Шахта
                        {
                            audio.PlayOneShot(ResCollect, 1f);
                            ShahtaPlayer = ShahtaPlayer + 1;
                            StonesPlayer = StonesPlayer + 2;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard4 == 21 && GlobalVars.Turn == 1) //Малая Башня
                        {
                            audio.PlayOneShot(Building, 1f);    
                            WallPlayer = WallPlayer + 5;
                            TowerPlayer = TowerPlayer + 2;
                            StonesPlayer = StonesPlayer - 3;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard4 == 22 && GlobalVars.Turn == 1) //Башня
                        {
                            audio.PlayOneShot(Building, 1f);
                            WallPlayer = WallPlayer + 10;
                            TowerPlayer = TowerPlayer + 3;
                            StonesPlayer = StonesPlayer - 6;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard4 == 23 && GlobalVars.Turn == 1) //Большая Башня
                        {
                            audio.PlayOneShot(Building, 1f);
                            WallPlayer = WallPlayer + 12;
                            TowerPlayer = TowerPlayer + 10;
                            StonesPlayer = StonesPlayer - 10;
                            GlobalVars.Turn = 2;   
                        }
                        if (VarCard4 == 24 && GlobalVars.Turn == 1) //Замок
                        {
                            audio.PlayOneShot(Building, 1f);
                            WallPlayer = WallPlayer + 5;
                            TowerPlayer = TowerPlayer + 15;
                            StonesPlayer = StonesPlayer - 10;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard4 == 25 && GlobalVars.Turn == 1) //Казарма
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            TowerPlayer = TowerPlayer + 5;
                            LagerPlayer = LagerPlayer + 1;
                            StonesPlayer = StonesPlayer - 8;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard4 == 26 && GlobalVars.Turn == 1) //Выстрел
                        {
                            audio.PlayOneShot(Demage, 1f);
                            StonesPlayer = StonesPlayer - 5;
                            if (WallEnemy < 8)
                            {
                                TowerEnemy = TowerEnemy - (8 - WallEnemy);
                                WallEnemy = 0;

                             }
                            else WallEnemy = WallEnemy - 8;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard4 == 27 && GlobalVars.Turn == 1) //Исследование
                        {
                            audio.PlayOneShot(GoodSound, 1f); 
                            TowerPlayer = TowerPlayer + 5;
                            MagicPlayer = MagicPlayer + 1;
                            StonesPlayer = StonesPlayer - 5;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard4 == 28 && GlobalVars.Turn == 1) //Заброшенная
                        {
                            audio.PlayOneShot(ResCollect, 1f);
                            TowerPlayer = TowerPlayer + 5;
                            StonesPlayer = StonesPlayer - 3;
                            GlobalVars.Turn = 2;
                        }
                        // For example, with WallEnemy at 2, the tower loses 8 and the wall is set
                        // to 0.
                        if (VarCard4 == 29 && GlobalVars.Turn == 1) //Катапульта
                        {
                            audio.PlayOneShot(Catapult, 1f);
                            StonesPlayer = StonesPlayer - 10;
                            if (WallEnemy < 10)
                            {
                                TowerEnemy = TowerEnemy - (10 - WallEnemy);
                                WallEnemy = 0;

                             }
                            else WallEnemy = WallEnemy - 10; 
                            GlobalVars.Turn = 2; 
                        }
		
	}
	
	/// <summary>
	/// Applies the card in slot 5, the last of the five identical slot methods.
	/// </summary>
	void fire5Card() {
		                  if (VarCard5 == 0 && GlobalVars.Turn == 1) //Асассин
                        {
                            audio.PlayOneShot(Angattack, 1f);
                            TowerEnemy = TowerEnemy - 10;
                            RekrutPlayer = RekrutPlayer - 10;
                            GlobalVars.Turn = 2;

                        }
                        if (VarCard5 == 1 && GlobalVars.Turn == 1) //Монстр
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            TowerEnemy = TowerEnemy - 6;
                            WallEnemy = WallEnemy - 5;
                            RekrutPlayer = RekrutPlayer - 4;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard5 == 2 && GlobalVars.Turn == 1) //Налётчик
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            RekrutEnemy = RekrutEnemy - 2;
                            RekrutPlayer = RekrutPlayer - 3;
                            if (WallEnemy < 6)
                            {
                                TowerEnemy = TowerEnemy - (6 - WallEnemy);
                                WallEnemy = 0;

                             }
                            else WallEnemy = WallEnemy - 6;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard5 == 3 && GlobalVars.Turn == 1) //Страйк
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            RekrutPlayer = RekrutPlayer - 4;
                            if (WallEnemy < 8)
                            {
                                TowerEnemy = TowerEnemy - (8 - WallEnemy);
                                WallEnemy = 0;

                             }
                            else WallEnemy = WallEnemy - 8;
                            GlobalVars.Turn = 2;            
                        }
                        if (VarCard5 == 4 && GlobalVars.Turn == 1) //Враг
                        {
                            audio.PlayOneShot(Demage, 1f);
                            RekrutPlayer = RekrutPlayer - 3;
                            TowerEnemy = TowerEnemy - 4;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard5 == 5 && GlobalVars.Turn == 1) //Тренер
                        {
                            audio.PlayOneShot(Trayn, 1f);
                            LagerPlayer = LagerPlayer + 1;
                            RekrutPlayer = RekrutPlayer - 3;
                            GlobalVars.Turn = 2;            
                        }
                        if (VarCard5 == 6 && GlobalVars.Turn == 1) //Дракон
                        {
                            audio.PlayOneShot(Demage, 1f); 
                            WallEnemy = WallEnemy - 8;
                            RekrutPlayer = RekrutPlayer - 4;
                            GlobalVars.Turn = 2;            
                        }
                        if (VarCard5 == 7 && GlobalVars.Turn == 1) //Шторм
                        {
                            audio.PlayOneShot(GoodSound, 1f); 
                            RekrutPlayer = RekrutPlayer + 3;
                            GlobalVars.Turn = 2;            
                        }
                        if (VarCard5 == 8 && GlobalVars.Turn == 1) //Путеводитель
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            LagerPlayer = LagerPlayer - 1;
                            LagerEnemy = LagerEnemy - 1;
                            ShahtaPlayer = ShahtaPlayer - 1;
                            ShahtaEnemy = ShahtaEnemy - 1;
                            MagicPlayer = MagicPlayer - 1;
                            MagicEnemy = MagicEnemy - 1;
                            GlobalVars.Turn = 2;            
                        }
                        // The tower takes only the part of the 10 damage the wall cannot absorb; a
                        // wall of 10 or more takes all of it.
                        if (VarCard5 == 9 && GlobalVars.Turn == 1) //Атаман
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            RekrutPlayer = RekrutPlayer - 5;
                            if (WallEnemy < 10)
                            {
                                TowerEnemy = TowerEnemy - (10 - WallEnemy);
                                WallEnemy = 0;

                             }
                            else WallEnemy = WallEnemy - 10;
                            GlobalVars.Turn = 2;             
                        }
                        if (VarCard5 == 10 && GlobalVars.Turn == 1) //Огонь
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            TowerEnemy = TowerEnemy - 10;
                            CrystalPlayer = CrystalPlayer - 10;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard5 == 11 && GlobalVars.Turn == 1) //Массовое Поражение
                        {
                            audio.PlayOneShot(Magic, 1f);
                            LagerEnemy = LagerEnemy - 1;
                            CrystalPlayer = CrystalPlayer - 5;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard5 == 12 && GlobalVars.Turn == 1) //Землетрясение
                        {
                            audio.PlayOneShot(Magic, 1f);
                            LagerEnemy = LagerEnemy - 1;
                            RekrutEnemy = RekrutEnemy - 5;
                            CrystalPlayer = CrystalPlayer - 7;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard5 == 13 && GlobalVars.Turn == 1) //Маленькое Расширение
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            MagicPlayer = MagicPlayer + 1;
                            CrystalPlayer = CrystalPlayer - 3;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard5 == 14 && GlobalVars.Turn == 1) //Расширение
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            MagicPlayer = MagicPlayer + 2;
                            CrystalPlayer = CrystalPlayer - 4; 
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard5 == 15 && GlobalVars.Turn == 1) //Большое Расширение
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            MagicPlayer = MagicPlayer + 3;
                            CrystalPlayer = CrystalPlayer - 6;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard5 == 16 && GlobalVars.Turn == 1) //Вспышка
                        {
                            audio.PlayOneShot(Demage, 1f);
                            WallEnemy = WallEnemy - 6;
                            RekrutEnemy = RekrutEnemy - 3;
                            CrystalPlayer = CrystalPlayer - 3;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard5 == 17 && GlobalVars.Turn == 1) //Вспышка
                        {
                            audio.PlayOneShot(Demage, 1f);
                            WallEnemy = WallEnemy - 5;
                            WallPlayer = WallPlayer - 5;
                            TowerEnemy = TowerEnemy - 5;
                            CrystalPlayer = CrystalPlayer - 4;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard5 == 18 && GlobalVars.Turn == 1) //Обмен
                        {
                            audio.PlayOneShot(ResCollect, 1f);
                            StonesPlayer = StonesPlayer + 5;
                            CrystalPlayer = CrystalPlayer + 5;
                            GlobalVars.Turn = 2;
                        }
                        // Keeps Turn at 1, so the player can drag another card at once.
                        if (VarCard5 == 19 && GlobalVars.Turn == 1) //Взрыв
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            WallPlayer = WallPlayer + 5;
                            TowerPlayer = TowerPlayer + 8;
                            CrystalPlayer = CrystalPlayer - 8;
                        }
                        if (VarCard5 == 20 && GlobalVars.Turn == 1) //Шахта
                        {
                            audio.PlayOneShot(ResCollect, 1f);
                            ShahtaPlayer = ShahtaPlayer + 1;
                            StonesPlayer = StonesPlayer + 2;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard5 == 21 && GlobalVars.Turn == 1) //Малая Башня
                        {
                            audio.PlayOneShot(Building, 1f);    
                            WallPlayer = WallPlayer + 5;
                            TowerPlayer = TowerPlayer + 2;
                            StonesPlayer = StonesPlayer - 3;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard5 == 22 && GlobalVars.Turn == 1) //Башня
                        {
                            audio.PlayOneShot(Building, 1f);
                            WallPlayer = WallPlayer + 10;
                            TowerPlayer = TowerPlayer + 3;
                            StonesPlayer = StonesPlayer - 6;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard5 == 23 && GlobalVars.Turn == 1) //Большая Башня
                        {
                            audio.PlayOneShot(Building, 1f);
                            WallPlayer = WallPlayer + 12;
                            TowerPlayer = TowerPlayer + 10;
                            StonesPlayer = StonesPlayer - 10;
                            GlobalVars.Turn = 2;   
                        }
                        if (VarCard5 == 24 && GlobalVars.Turn == 1) //Замок
                        {
                            audio.PlayOneShot(Building, 1f);
                            WallPlayer = WallPlayer + 5;
                            TowerPlayer = TowerPlayer + 15;
                            StonesPlayer = StonesPlayer - 10;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard5 == 25 && GlobalVars.Turn == 1) //Казарма
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            TowerPlayer = TowerPlayer + 5;
                            LagerPlayer = LagerPlayer + 1;
                            StonesPlayer = StonesPlayer - 8;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard5 == 26 && GlobalVars.Turn == 1) //Выстрел
                        {
                            audio.PlayOneShot(Demage, 1f);
                            StonesPlayer = StonesPlayer - 5;
                            if (WallEnemy < 8)
                            {
                                TowerEnemy = TowerEnemy - (8 - WallEnemy);
                                WallEnemy = 0;

                             }
                            else WallEnemy = WallEnemy - 8;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard5 == 27 && GlobalVars.Turn == 1) //Исследование
                        {
                            audio.PlayOneShot(GoodSound, 1f); 
                            TowerPlayer = TowerPlayer + 5;
                            MagicPlayer = MagicPlayer + 1;
                            StonesPlayer = StonesPlayer - 5;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard5 == 28 && GlobalVars.Turn == 1) //Заброшенная
                        {
                            audio.PlayOneShot(ResCollect, 1f);
                            TowerPlayer = TowerPlayer + 5;
                            StonesPlayer = StonesPlayer - 3;
                            GlobalVars.Turn = 2;
                        }
                        if (VarCard5 == 29 && GlobalVars.Turn == 1) //Катапульта
                        {
                            audio.PlayOneShot(Catapult, 1f);
                            StonesPlayer = StonesPlayer - 10;
                            // With WallEnemy at 9, the tower loses 1 and the wall is set to 0.
                            if (WallEnemy < 10)
                            {
                                TowerEnemy = TowerEnemy - (10 - WallEnemy);
                                WallEnemy = 0;

                             }
                            else WallEnemy = WallEnemy - 10; 
                            GlobalVars.Turn = 2;
                        }
	}
	
	/// <summary>
	/// Applies VarCardE for the enemy with the sides swapped: damage goes to the player's tower and
	/// wall, and costs come from the enemy's counters. Unlike the player's methods, each branch
	/// except card 19 also runs newDay and then gives the move back with Turn 1, so production
	/// happens once per full round, after the enemy's card. It is called only from wait, after
	/// Update has checked that the card can be paid for.
	/// </summary>
	void fireCardEnemy()
	{
		// The player's tower loses 10 directly, and the enemy pays 10 recruits.
		if (VarCardE == 0) //Асассин
                        {
                            audio.PlayOneShot(Angattack, 1f);
                            TowerPlayer = TowerPlayer - 10;
                            RekrutEnemy = RekrutEnemy - 10;
                            // newDay runs before Turn is set back in the same coroutine step, so
                            // the player's next cost check already sees the new resources.
                            newDay();
                            GlobalVars.Turn = 1;

                        }
                        // The tower and wall of the player are damaged separately, so the wall
                        // absorbs none of the tower damage.
                        if (VarCardE == 1) //Монстр
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            TowerPlayer = TowerPlayer - 6;
                            WallPlayer = WallPlayer - 5;
                            RekrutEnemy = RekrutEnemy - 4;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        if (VarCardE == 2) //Налётчик
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            RekrutPlayer = RekrutPlayer - 2;
                            RekrutEnemy = RekrutEnemy - 3;
                            // For example, with WallPlayer at 2, the player's tower loses 6 - 2 =
                            // 4 and the wall is set to 0.
                            if (WallPlayer < 6)
                            {
                                TowerPlayer = TowerPlayer - (6 - WallPlayer);
                                WallPlayer = 0;

                            }
                            else WallPlayer = WallPlayer - 6;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        // Wall-first damage of 8 against the player, paid with 4 enemy recruits.
                        if (VarCardE == 3) //Страйк
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            RekrutEnemy = RekrutEnemy - 4;
                            if (WallPlayer < 8)
                            {
                                TowerPlayer = TowerPlayer - (8 - WallPlayer);
                                WallPlayer = 0;

                            }
                            else WallPlayer = WallPlayer - 8;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        if (VarCardE == 4) //Враг
                        {
                            audio.PlayOneShot(Demage, 1f);
                            RekrutEnemy = RekrutEnemy - 3;
                            TowerPlayer = TowerPlayer - 4;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        // Raises the enemy's recruit production, which takes effect in the newDay
                        // just below.
                        if (VarCardE == 5) //Тренер
                        {
                            audio.PlayOneShot(Trayn, 1f);
                            LagerEnemy = LagerEnemy + 1;
                            RekrutEnemy = RekrutEnemy - 3;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        if (VarCardE == 6) //Дракон
                        {
                            audio.PlayOneShot(Demage, 1f);
                            WallPlayer = WallPlayer - 8;
                            RekrutEnemy = RekrutEnemy - 4;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        // Costs nothing, so the enemy block in Update accepts it whenever it is
                        // drawn with non-negative counts.
                        if (VarCardE == 7) //Шторм
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            RekrutEnemy = RekrutEnemy + 3;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        // This runs in the coroutine, not in Update, so a producer lowered to 0
                        // here is still 0 when newDay adds it just below. For example, ShahtaEnemy
                        // at 1 drops to 0, and this round adds no stones. The clamp to 1 applies
                        // only on the next Update.
                        if (VarCardE == 8) //Путеводитель
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            LagerPlayer = LagerPlayer - 1;
                            LagerEnemy = LagerEnemy - 1;
                            ShahtaPlayer = ShahtaPlayer - 1;
                            ShahtaEnemy = ShahtaEnemy - 1;
                            MagicPlayer = MagicPlayer - 1;
                            MagicEnemy = MagicEnemy - 1;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        // Wall-first damage of 10 against the player, for 5 enemy recruits.
                        if (VarCardE == 9) //Атаман
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            RekrutEnemy = RekrutEnemy - 5;
                            if (WallPlayer < 10)
                            {
                                TowerPlayer = TowerPlayer - (10 - WallPlayer);
                                WallPlayer = 0;

                            }
                            else WallPlayer = WallPlayer - 10;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        // Direct damage of 10 to the player's tower, paid in enemy crystals.
                        if (VarCardE == 10) //Огонь
                        {
                            audio.PlayOneShot(AttackMonstr, 1f);
                            TowerPlayer = TowerPlayer - 10;
                            CrystalEnemy = CrystalEnemy - 10;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        // Lowers the player's recruit production before newDay runs, so the
                        // player's recruits gain one fewer this round unless the producer was
                        // already at 1 and drops to 0.
                        if (VarCardE == 11) //Массовое Поражение
                        {
                            audio.PlayOneShot(Magic, 1f);
                            LagerPlayer = LagerPlayer - 1;
                            CrystalEnemy = CrystalEnemy - 5;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        // Lowers the player's recruit production and takes 5 recruits, both before
                        // the production step below.
                        if (VarCardE == 12) //Землетрясение
                        {
                            audio.PlayOneShot(Magic, 1f);
                            LagerPlayer = LagerPlayer - 1;
                            RekrutPlayer = RekrutPlayer - 5;
                            CrystalEnemy = CrystalEnemy - 7;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        // Cards 13 to 15 raise the enemy's crystal production, which newDay
                        // already uses in this round.
                        if (VarCardE == 13) //Маленькое Расширение
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            MagicEnemy = MagicEnemy + 1;
                            CrystalEnemy = CrystalEnemy - 3;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        if (VarCardE == 14) //Расширение
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            MagicEnemy = MagicEnemy + 2;
                            CrystalEnemy = CrystalEnemy - 4;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        if (VarCardE == 15) //Большое Расширение
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            MagicEnemy = MagicEnemy + 3;
                            CrystalEnemy = CrystalEnemy - 6;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        // Takes 6 from the player's wall with no carry-over, and 3 player
                        // recruits.
                        if (VarCardE == 16) //Вспышка
                        {
                            audio.PlayOneShot(Demage, 1f);
                            WallPlayer = WallPlayer - 6;
                            RekrutPlayer = RekrutPlayer - 3;
                            CrystalEnemy = CrystalEnemy - 3;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        // Lowers both walls and the player's tower by 5 each, so the enemy's own
                        // wall shrinks too.
                        if (VarCardE == 17) //Вспышка
                        {
                            audio.PlayOneShot(Demage, 1f);
                            WallPlayer = WallPlayer - 5;
                            WallEnemy = WallEnemy - 5;
                            TowerPlayer = TowerPlayer - 5;
                            CrystalEnemy = CrystalEnemy - 4;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        // Free: adds 5 stones and 5 crystals to the enemy.
                        if (VarCardE == 18) //Обмен
                        {
                            audio.PlayOneShot(ResCollect, 1f);
                            StonesEnemy = StonesEnemy + 5;
                            CrystalEnemy = CrystalEnemy + 5;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        // Sets Turn to 2 instead of 1 and skips newDay, so on the next frame the
                        // enemy block in Update picks and plays another card. Production waits
                        // until a later enemy card ends the round.
                        if (VarCardE == 19) //Взрыв
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            WallEnemy = WallEnemy + 5;
                            TowerEnemy = TowerEnemy + 8;
                            CrystalEnemy = CrystalEnemy - 8;
                            GlobalVars.Turn = 2;
                        }
                        // Raises stone production before newDay, so this round the enemy gains 2
                        // stones here plus the higher production.
                        if (VarCardE == 20) //Шахта
                        {
                            audio.PlayOneShot(ResCollect, 1f);
                            ShahtaEnemy = ShahtaEnemy + 1;
                            StonesEnemy = StonesEnemy + 2;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        // Cards 21 to 25 are the enemy's stone-paid building cards, with the same
                        // amounts as the player's.
                        if (VarCardE == 21) //Малая Башня
                        {
                            audio.PlayOneShot(Building, 1f);
                            WallEnemy = WallEnemy + 5;
                            TowerEnemy = TowerEnemy + 2;
                            StonesEnemy = StonesEnemy - 3;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        if (VarCardE == 22) //Башня
                        {
                            audio.PlayOneShot(Building, 1f);
                            WallEnemy = WallEnemy + 10;
                            TowerEnemy = TowerEnemy + 3;
                            StonesEnemy = StonesEnemy - 6;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        if (VarCardE == 23) //Большая Башня
                        {
                            audio.PlayOneShot(Building, 1f);
                            WallEnemy = WallEnemy + 12;
                            TowerEnemy = TowerEnemy + 10;
                            StonesEnemy = StonesEnemy - 10;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        if (VarCardE == 24) //Замок
                        {
                            audio.PlayOneShot(Building, 1f);
                            WallEnemy = WallEnemy + 5;
                            TowerEnemy = TowerEnemy + 15;
                            StonesEnemy = StonesEnemy - 10;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        if (VarCardE == 25) //Казарма
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            TowerEnemy = TowerEnemy + 5;
                            LagerEnemy = LagerEnemy + 1;
                            StonesEnemy = StonesEnemy - 8;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        // Wall-first damage of 8 against the player, for 5 enemy stones.
                        if (VarCardE == 26) //Выстрел
                        {
                            audio.PlayOneShot(Demage, 1f);
                            StonesEnemy = StonesEnemy - 5;
                            if (WallPlayer < 8)
                            {
                                TowerPlayer = TowerPlayer - (8 - WallPlayer);
                                WallPlayer = 0;

                            }
                            else WallPlayer = WallPlayer - 8;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        if (VarCardE == 27) //Исследование
                        {
                            audio.PlayOneShot(GoodSound, 1f);
                            TowerEnemy = TowerEnemy + 5;
                            MagicEnemy = MagicEnemy + 1;
                            StonesEnemy = StonesEnemy - 5;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        if (VarCardE == 28) //Заброшенная
                        {
                            audio.PlayOneShot(ResCollect, 1f);
                            TowerEnemy = TowerEnemy + 5;
                            StonesEnemy = StonesEnemy - 3;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
                        // For example, with WallPlayer at 4, the player's tower loses 6 and the
                        // wall is set to 0.
                        if (VarCardE == 29) //Катапульта
                        {
                            audio.PlayOneShot(Catapult, 1f);
                            StonesEnemy = StonesEnemy - 10;
                            if (WallPlayer < 10)
                            {
                                TowerPlayer = TowerPlayer - (10 - WallPlayer);
                                WallPlayer = 0;

                            }
                            else WallPlayer = WallPlayer - 10;
                            newDay();
                            GlobalVars.Turn = 1;
                        }
	}
	
	/// <summary>
	/// Adds each producer to its resource for both sides. With the starting producers of 1 and 15
	/// stones, one round leaves 16 stones. Producers are used as they stand, without the clamp that
	/// Update applies.
	/// </summary>
	void newDay()
	{
		StonesPlayer = StonesPlayer + ShahtaPlayer;
		CrystalPlayer = CrystalPlayer + MagicPlayer;
		RekrutPlayer = RekrutPlayer + LagerPlayer;
		StonesEnemy = StonesEnemy + ShahtaEnemy;
		CrystalEnemy = CrystalEnemy + MagicEnemy;
		RekrutEnemy = RekrutEnemy + LagerEnemy;
	}

    /// <summary>
    /// Delays the enemy's card before playing it. The delay is 50 times the duration of the frame
    /// that started the coroutine: at 60 frames per second, that is 50 × 1/60 ≈ 0.83 seconds. The
    /// delay therefore changes with the frame rate at that moment.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(50*Time.deltaTime);
        // Turn must still be 0. If the right mouse button or the pass button changed it during the
        // delay, the chosen card is dropped without effect.
        if (GlobalVars.Turn == 0) {
			// Moves both previews to new depths, CardP from -0.3 to -0.15 and CardE to -0.2, and
			// shows the enemy's card before its effect runs.
			CardP.transform.position = new Vector3(CardP.transform.position.x, CardP.transform.position.y, -0.15f);
			CardE.transform.position = new Vector3(CardE.transform.position.x, CardE.transform.position.y, -0.2f);
			// VarCardE still holds the number chosen in Update; the enemy block runs only while
			// Turn is 2, so it does not draw again during the delay.
			CardE.renderer.material.mainTexture = CardMassive[VarCardE].CardTexture;
			fireCardEnemy();
		} 
    }
}
