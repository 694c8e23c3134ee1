/*
 * Runs the game's screen flow from one persistent controller: Awake keeps a single GameManager
 * across scene loads, RegisterGameStates maps each GAME_STATE to a handler, and Update calls the
 * current handler every frame, then routes Escape by scene, state and the TutorialStrip
 * preference. mainMenuEvents turns string event names into PlayerPrefs writes, state changes and
 * scene loads. Handlers hide all screens with setAllScreenDisable, scale their own back to one,
 * create in-game screens from Resources when missing and fill localized text after a short
 * coroutine wait. Screens and labels are bound by substrings of object names, and coin, apple,
 * rocket and shield counts live in PlayerPrefs, mirrored in fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Facebook.Unity;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Lives on a GameObject kept with DontDestroyOnLoad, so its fields and running coroutines survive
/// every SceneManager.LoadScene call made below; a coroutine started just before a load, such as
/// loadingDelay, finishes in the new scene.
/// </summary>
public class GameManager : MonoBehaviour
{
	/// <summary>
	/// Static workshop marker shared without an instance: the Single Use, Upgrade and Market tab
	/// events set it to 1, while entering the WORKSHOP state sets it to 2.
	/// </summary>
	public static int inWorkshop;
    /// <summary>
    /// btn_lag_count holds the confirmed language index: Start, btnok and ingamebtnok copy it from
    /// the LanguageNumber preference, and settingbackbtn pushes it into ParseJSON and back into the
    /// preference. btn_img_count mirrors the ButtonId preference the same way.
    /// </summary>
    public static int btn_lag_count, btn_img_count;
	/// <summary>
	/// Set to 1 by the workshop tab events and by entering the WORKSHOP state.
	/// </summary>
	public static int btnworkPop=0;
	/// <summary>
	/// Start replaces this initial 400 with 470.
	/// </summary>
	public float yPosCredits=400;
	public int selectedLevelNo = 1;
	Color col1 = new Color (1.0f, 0.92f, 0.024f);
	/// <summary>
	/// Set only on the instance that survives the duplicate check in Awake.
	/// </summary>
	public Transform myTransform;
	public float xPos=0;
	public float yPos=0;
	public float xpos1;
	public float ypos1;

	private float musicSliderValue;
	private float musicThumbValue;
	private float soundSliderValue;
	private float soundThumbValue;

	public bool isYouWin = false;
	bool isGameExitFlag = false;
	public bool isBackKeyPressed = false;

	public int totalunlockedLevels=  0;

	/// <summary>
	/// The instance that won the Awake check; a later GameManager arriving with a newly loaded
	/// scene destroys itself when this already points elsewhere.
	/// </summary>
	public static GameManager current;
	/// <summary>
	/// Cache for SharedInstance, filled on its first read and independent of the assignment Awake
	/// makes to current.
	/// </summary>
	private static GameManager _instance;

	public int i = 0;
	/// <summary>
	/// Mirrors of the TotalApple, RocketPow and ShieldPow preferences, reloaded and updated inside
	/// UpdateApples, UpdateRocket and UpdateShield. TotalApple stays 0 until UpdateApples first
	/// runs, and the apple checks in mainMenuEvents compare against this field rather than the
	/// preference.
	/// </summary>
	public int TotalApple=0;
	public int TotalRocket=0;
	public int TotalShield=0;

	bool exitpopupflag = false;

	/// <summary>
	/// Pause flag: the INGAME and STORY handlers return at once while it is true. loadLevel, the
	/// popups and PauseMenu set it; Resume, MainMenu and loadingDelay clear it.
	/// </summary>
	public bool isGamePause;

	public GameObject ContainerParent;


	/// <summary>
	/// Looks the controller up with FindObjectOfType on first use and caches it; when no active
	/// GameManager exists the result is null and the search repeats on the next read.
	/// </summary>
	public static GameManager SharedInstance
	{
		get {
			if (_instance == null) {
				_instance = FindObjectOfType (typeof(GameManager)) as GameManager;
			}
			return _instance;
		}
	}
	public int helpcount=0;
	/// <summary>
	/// Step counter of the workshop buy tutorial: rocketBuybutton sets 1 during the first game, and
	/// shieldBuybutton advances it to 2 when the Onetimeanim preference is also 1.
	/// </summary>
	public int buycount=0;
	/// <summary>
	/// Which language screen is open, deciding how the langbtn events react: 1 is the LANGUAGE
	/// state opened from the menu, 2 the settings language tab, 3 the in-game language popup. At 0,
	/// before any of these runs, the langbtn cases do nothing.
	/// </summary>
	public int lagfadecount=0;
	/// <summary>
	/// Selects what gotoRewardedAgain grants after a rewarded ad: 0 gives two apples (Getapple), 1
	/// gives 50 coins (btnWatchadd), 2 gives one apple (appbtnWatchadd); -1, set in Awake and after
	/// each grant, gives nothing.
	/// </summary>
	public int btnnumber=0;
	bool firstStory=false;
	/// <summary>
	/// isBuy is set after a rocket purchase call and isBuy2 after a shield purchase call, in the
	/// menu or in game.
	/// </summary>
	public bool isBuy=false;
	public bool isBuy2=false;

	/// <summary>
	/// Set when a run is entered through play, the replay events, SAVEME or GAMEDECISION, and
	/// cleared by the how-to-play events.
	/// </summary>
	public bool isingame=false;
	/// <summary>
	/// Cleared in Awake and set when the replay or retry events restart a tutorial through
	/// LoadLevel.
	/// </summary>
	public bool istree=false;
	ScrollRect scrollRect;

	/// <summary>
	/// Enforces one controller: a second GameManager arriving with a new scene destroys its own
	/// GameObject, while the first is marked DontDestroyOnLoad and published as current. Destroy
	/// takes effect after the frame, so a duplicate still runs the preference reads below; only the
	/// survivor's values are used afterwards.
	/// </summary>
	public void Awake()
	{
		istree=false;
		btnnumber=-1;
		
		if (current != null && current != this)
		{
			Destroy(gameObject);
		} else {
			DontDestroyOnLoad (gameObject);
			current = this;
			myTransform = transform;
		}

		// Persisted toggles are read through PlayersPrefData with their defaults: sound, music and
		// tutorial mode on, inverted controls off.
		soundStatus = PlayersPrefData.GetBool (PlayersPrefData.soundStatus, true);
		musicStatus = PlayersPrefData.GetBool (PlayersPrefData.musicStatus, true);
		isTutorialMode = PlayersPrefData.GetBool (PlayersPrefData.isTutorialMode, true);
		isInversed = PlayersPrefData.GetBool (PlayersPrefData.isInversed, false);
	}

	/// <summary>
	/// Escape during a tutorial run opens PAUSEMENU when this is 1 and EXIT otherwise; the play
	/// event sets it to 1 on the first-game path.
	/// </summary>
	public int pausecount=0;
	/// <summary>
	/// Makes splash start waitTimeOfSplash once, although the SPLASH handler is called every frame.
	/// </summary>
	private bool calloncesplash=false;
	/// <summary>
	/// ratecount counts play presses outside the first game; MainMenu switches to RATEUS when it
	/// equals ratelimit and restarts the count at 0. Start sets ratelimit to 3 on the first launch
	/// and 10 on later ones, so a first-launch player sees the prompt after the third play and
	/// every third after that in that session.
	/// </summary>
	int ratecount=0;
	public bool isLoading=false;
	int ratelimit=0;

	/// <summary>
	/// Revive context for the shop: cointry and btnapple set 1 when the player cannot pay for a
	/// revive, so backing out of SHOP returns to SAVEME and restarts the cooldown; WaitDecision
	/// sets 2, so the shop's back path returns to the previous state instead.
	/// </summary>
	int isAppleRetry=0;
	/// <summary>
	/// Shop tab to show: 1 is the coin panel (ShopScreen child 2), 2 the apple panel (child 3). Any
	/// other value leaves both panels at their current scale when InAppState opens the shop.
	/// </summary>
	int shopCount=0;
	int addCoin;
	int remainingapple;
	public LANGUAGE currenlanguage;

	/// <summary>
	/// Screen roots. Each is shown by scaling its transform to one and hidden by scaling to zero in
	/// setAllScreenDisable, not by SetActive. Menu screens are bound at runtime by
	/// assignInstanceToObject; in-game ones are instantiated from Resources on demand and point at
	/// the first child of the created prefab.
	/// </summary>
	public GameObject HelpScreen;
	public GameObject CreditScreen;
	public GameObject ShopScreen;
	public GameObject ExitScreen;
	public GameObject MenuScreen;
	public GameObject StoryoneScreen;
	public GameObject PauseScreen;
	public GameObject RateScreen;
	public GameObject MiniexitScreen;
	public GameObject WorkShopScreen;
	public GameObject BuyShiledRocket;
	public GameObject MissionScreen;
	public GameObject SettingScreen;
	public GameObject LanguageScreen;
	public GameObject RetryScreen;
	public GameObject LoadingScreen;
	public GameObject PurchasePopups;
	public GameObject SaveMeScreen;
	public GameObject LeaderBoardScreen;
	public GameObject GameOverScreen;
	public GameObject OverMissionScreen;
	public GameObject HighestScoreScreen;
	public GameObject RewardScreen;

	/// <summary>
	/// Prefabs instantiated when a state needs a screen that is not bound: loadingPrefab by
	/// Loading, helpPrefab by Help and purchasePopPrefab by InAppSuccessFailPopups.
	/// </summary>
	public GameObject loadingPrefab;
	public GameObject PausePrefab;
	public GameObject helpPrefab;
	public GameObject purchasePopPrefab;
	public GameObject loadingWheelScriptPrefab;
	public GameObject btnRetry;
	public GameObject btnPause;
	public GameObject[] character;
	public GameObject[] Fuel;

	/// <summary>
	/// One-shot guard shared by the state handlers: each runs its setup only while this is false
	/// and then sets it true, because Update calls the same handler again on every frame.
	/// </summary>
	public bool callonce;
	/// <summary>
	/// Current sound and music switches, loaded in Awake, flipped by setSoundStatus and
	/// setMusicStatus and saved through PlayersPrefData on each flip.
	/// </summary>
	public bool soundStatus;
	public bool musicStatus;
	public bool calloncepurchase;
	public bool isProductNotAvailable;
	public int purchaseID;
	/// <summary>
	/// Coin balance shown in menus. Start loads it through PlayersPrefData.totalcoins; updateCoins
	/// reloads it from the TotalAddCoine preference before adding, and ingameworkshopback writes it
	/// back there.
	/// </summary>
	public int totalcoins;
	/// <summary>
	/// Purchase result flags read by InAppSuccessFailPopups; Start sets isPurchaseNotSuccess to
	/// true and purchaseok clears both.
	/// </summary>
	public bool isPurchaseNotSuccess;
	public bool isPurchaseSuccess;
	public bool isTutorialMode;
	public bool isfire;

	/// <summary>
	/// UI labels bound at runtime by assignTextInstanceToObject. Most are written from
	/// ParseJSON.instance strings in the Wait coroutines after their screen is shown, so those
	/// coroutines need them bound by the time they resume.
	/// </summary>
	public Text powerupno1text;
	public Text powerupno2text;
	public Text powerupcoin1text;
	public Text powerupcoin2text;
	public Text scorenumtext;
	public Text magTimervalue;
	public Text shieldTimervalue;
	public Text rocketTimervalue;
	public Text mission1text;
	public Text mission2text;
	public Text mission3text;
	public Text scoretext;
	public Text pausescoretext;
	public Text mission1;
	public Text mission2;
	public Text mission3;
	public Text txtapple;
	public Text txtget;
	public Text appletxt;
	public Text countapple;
	public Text coinetxt;
	public Text workshopcointxt;
	public Text missiontotalcointxt;
	public Text mainleadercointxt;
	public Text onsavecointxt;
	public Text ingameworkshopcointxt;
	public Text ingameshopappletxt;
	public Text ingameshopcointxt;
	public Text shopappletxt;
	public Text pmission1text;
	public Text pmission2text;
	public Text pmission3text;
	public Text gameoverscoretxt;
	public Text missionscoretxt;
	public Text endmissioncointxt;
	public Text emission1text;
	public Text emission2text;
	public Text emission3text;
	public Text currentscoretxt;
	public Text currentcointxt;
	public Text overtotalcointxt;
	public Text txtcoins;
	public Text weapontxt;
	public Text exityes;
	public Text txtno;
	public Text speed;
	public Text exitmsg;
	public Text txtwatchad;
	public Text btnworktxt;
	public Text btnmissiontxt;
	public Text highscoretxt;
	public Text txtbuycharacter;
	public Text txtmusic;
	public Text txthelp;
	public Text txtfx;
	public Text txtgen;
	public Text txtcre;
	public Text txtprivacy;
	public Text txtok;
	public Text txtsetting;
	public Text txtlanguage;
	public Text txtlanguagesetting;
	public Text workshoptext;
	public Text rockettxt;
	public Text rocketdiscription;
	public Text shieldtxt;
	public Text shilddiscription;
	public Text magnettext;
	public Text magnetdiscription;
	public Text timertxt;
	public Text timerdiscription;
	public Text txtsingleuse;
	public Text txtupgrade;
	public Text txtstarterpack;
	public Text txtdoubleup;
	public Text textlargepackadd;
	public Text textmegapackadd;
	public Text textmega2packadd;
	public Text txtpopcoin;
	public Text txtpopapple;
	public Text appletextwatchadd;
	public Text appletextlargepackadd;
	public Text appletextmegapackadd;
	public Text appletextmega2packadd;
	public Text leaderboardtxt;
	public Text txtweekly;
	public Text txtdaily;
	public Text txtmonthly;
	public Text txtsave;
	public Text endscore;
	public Text txtingamesore2;
	public Text txtendmishighscore;
	public Text txtheader;
	public Text txtingameweekly;
	public Text txtingamedaily;
	public Text txtingamemonthly;
	public Text txtgameovermenu;
	public Text txtgameoverwork;
	public Text txtbtncointry;
	public Text txtbtnappletry;
	public Text missionhedtext;
	public Text ingamecointxtwatchad;
	public Text ingmcointxtlarpack;
	public Text ingmcoinmegapack;
	public Text ingmcointxtultrapack;
	public Text txtingamebtncoin;
	public Text txtingamebtnappl;
	public Text ingmapptxtwatchad;
	public Text ingmapptxtlargpack;
	public Text ingmapptxtmegapack;
	public Text ingmapptxtultrapack;
	public Text ingameshieldtxt;
	public Text mainshieldtxt;
	public Text buyText1;
	public Text ingameshieldtxt1;
	public Text shilddiscription1;
	public Text rockettxt1;
	public Text rocketdiscription1;
	public Text totalcoinRocketBuy;
	public Text powerupno1textingame1;
	public Text powerupno2textingame1;
	public Text powerupno1textingame;
	public Text powerupno2textingame;
	public Text txtshop;
	public Text pausetext;
	public Text txtprivatepolicy;
	public Text mission1left;
	public Text mission2left;
	public Text mission3left;
	public Text txtmarket;
	public Text upgradeshieldtxt;
	public Text txtbuycoinfirst;
	public Text txtbuycoinsec;
	public Text txtbuycointhird;
	public Text txtappleretryinfo;
	public Text txtcoinretryinfo;
	public Text txtpressleft;
	public Text txtpressright;
	public Text txtkeeppressright;
	public Text txtkeeppressleft;
	public Text txtreleaseleft;
	public Text txtreleaseright;
	public Text txtbothpress;
	public Text txtbothrelease;
	public Text txtkeepbothpres;
	public Text txtoks;
	public Text txtokingame;
	public Text shoptotalcointxt;
	/// <summary>
	/// World-space tutorial labels, bound as TextMesh components and filled by the
	/// Tutorial*Localization methods.
	/// </summary>
	public TextMesh txtpressboththumbtoescapedragon;
	public TextMesh txtrightthumbtogoleftfirst;
	public TextMesh txtleftthumbtogorightfirst;
	public TextMesh txtplayandescape;
	public TextMesh txtleftthumbtogoright2;
	public TextMesh pressbothgohigh;
	public TextMesh txtrightthumbtogoleft2;
	public TextMesh txtclickshield;
	public TextMesh txtclickrocket;
	public Text inversetext;
	public Text ratemsg;
	public Text ratetxtdisc;
	public Text latertxt;
	public Text btnratetxt;
	public Text minidisc;
	public Text exittxt;

	/// <summary>
	/// Row prefab for the leaderboard lists: child 0 holds the avatar Image, children 1 to 3 the
	/// name, score and rank Texts, and the root Image is tinted green for the signed-in player.
	/// </summary>
	public GameObject playerLeaderboardObject;
	/// <summary>
	/// Inverted-control setting, loaded in Awake and flipped and saved by the buttontoggle event.
	/// </summary>
	public bool isInversed;
	/// <summary>
	/// Time.time when Start ran; SetGameStateAfter measures its delay from here.
	/// </summary>
	public float StartTime;

	private static Dictionary<string, int> so;
	int groupsecondposition = 960;
	/// <summary>
	/// Settings tab last chosen (1 General, 2 Credit, 3 Privacy), so settingbtn can show the same
	/// panel again after the language view hid it.
	/// </summary>
	int btncount = 1;
	/// <summary>
	/// Tab markers for the menu leaderboard (btnleadercount) and the game-over leaderboard
	/// (btnleaderboardnumber): 1 daily, 2 weekly, 3 monthly.
	/// </summary>
	int btnleadercount = 1;
	int btnleaderboardnumber = 1;




	/// <summary>
	/// Sets the rate-prompt threshold and language, registers every state handler and enters
	/// SPLASH; the SPLASH handler then waits for the MainMenu scene before routing.
	/// </summary>
	void Start () {
		// vSyncCount 0 turns vertical sync off, so frame pacing follows
		// Application.targetFrameRate instead of the display refresh.
		QualitySettings.vSyncCount = 0;


		// FirstRate reads 0 only until it is first written here, so the threshold is 3 plays in
		// the first session and 10 in every later one.
		if(PlayerPrefs.GetInt ("FirstRate")==0)
		{
			
			ratelimit=3;
			PlayerPrefs.SetInt ("FirstRate",1);
		}
		else
		{
			ratelimit=10;
		}

        // LanguageNumber reads 0 when it was never saved.
        btn_lag_count = PlayerPrefs.GetInt("LanguageNumber");


        
        SetGameData ();
		StartTime = Time.time;

		// Handlers are registered before the first state is set, so SPLASH has a handler when
		// Update starts calling GameStates._currentState.
		RegisterGameStates ();

		yPosCredits = 470;

		totalcoins = PlayersPrefData.GetInt (PlayersPrefData.totalcoins, 0);
		isPurchaseNotSuccess=true;

		// From here only splash runs, starting the routing coroutine once the MainMenu scene is
		// active.
		GameStates.SetCurrent_State_TO(GAME_STATE.SPLASH);



		// Both revive markers are cleared on each launch.
		PlayerPrefs.SetInt("appleTryFirst",0);
		PlayerPrefs.SetInt("coinTryFirst",0);

       
    }
	/// <summary>
	/// Routes the first screen half a second after splash sees the MainMenu scene. A first launch
	/// (FirstTimeLanguage still 0) goes to the LANGUAGE state and records that it was shown; later
	/// launches branch on the sectuto preference.
	/// </summary>
	IEnumerator waitTimeOfSplash()
	{

		yield return new WaitForSeconds(0.5f);

		if(PlayerPrefs.GetInt("FirstTimeLanguage")==0)
		{
			PlayerPrefs.SetInt("LanguageNumber",0);
			GameStates.SetCurrent_State_TO(GAME_STATE.LANGUAGE);
			PlayerPrefs.SetInt("FirstTimeLanguage",1);

		}
		else
		{
			
			// sectuto traces the onboarding step: btnok sets 1, play sets 2 or 4, the reward and
			// hand buttons set 3. Values 2 and 3 open the menu with OnlyOnce 1, value 1 reloads
			// the first tutorial in InGame, and anything else, such as 4, opens the menu with
			// TutorialStrip 2, the normal Escape mode.
			if (PlayerPrefs.GetInt ("sectuto") == 2) {
				PlayerPrefs.SetInt ("OnlyOnce", 1);
				loadLevel("MainMenu");
			}else if (PlayerPrefs.GetInt ("sectuto") == 3) {
				PlayerPrefs.SetInt ("OnlyOnce", 1);
				loadLevel("MainMenu");
			}else if (PlayerPrefs.GetInt ("sectuto") == 1) {
				PlayerPrefs.SetInt ("FirstTimeTutorial", 0);
				PlayerPrefs.SetInt ("SecondTutorial", 1);
				PlayerPrefs.SetInt ("Howtoplay", 3);
				PlayerPrefs.SetInt ("TutorialStrip", 1);
				PlayerColiderScript.ForTuto = 1;
				PlayerPrefs.SetInt ("Fordiff", 1);
				PlayerPrefs.SetInt ("OnlyOnce", 2);
				loadLevel ("InGame");
			}else {
				PlayerPrefs.SetInt ("OnlyOnce", 1);
				PlayerPrefs.SetInt ("TutorialStrip", 2);
				loadLevel ("MainMenu");
		 }

		}
	}

	/// <summary>
	/// Switches once the time since Start reaches sec: with StartTime 1.0 and sec 2, calls before
	/// Time.time 3.0 do nothing and the first call at or after it sets the state. It checks only
	/// when called, so it has to be polled.
	/// </summary>
	void SetGameStateAfter (GAME_STATE state, float sec)
	{
		if (Time.time - StartTime >= sec) {
			GameStates.SetCurrent_State_TO (state);
		}
	}

	public void SetGameData(){

	}

	/// <summary>
	/// Asks Unity to unload assets no longer referenced, then forces a managed garbage collection;
	/// UnloadUnusedAssets runs asynchronously, so the collection does not wait for it.
	/// </summary>
	public void cleanUnusedResources()
	{
		Resources.UnloadUnusedAssets ();
		System.GC.Collect ();

	}


	public void startSpin ()
	{

	}

	public void stopSpeen () {

	}

	/// <summary>
	/// Drives the state machine: the current handler runs every frame, so handlers must do little
	/// after their first call. Escape is then handled in three modes picked by the TutorialStrip
	/// preference: 1 during tutorials, 2 in normal play, and any other value, where only the menu's
	/// exit prompt responds.
	/// </summary>
	void Update()
	{
		// Skipped while no handler has been set.
		if (GameStates._currentState != null) {
			GameStates._currentState ();
		}

		if (Input.GetKeyDown (KeyCode.Escape)) {
			// The click plays for every Escape press, even when no branch below acts.
			MySound.playSoundOneShot (SOUND_CLIP.BUTTON_CLICK, transform);
			if (PlayerPrefs.GetInt ("TutorialStrip") == 1) {
				// Tutorial mode in the menu scene: Escape toggles between MAIN_MENU and EXIT,
				// closes SETTINGS, and leaves WORKSHOP only after the buy tutorial has set
				// Onetimeanim to 2, re-arming the play-button hint during the first game.
				if (SceneManager.GetActiveScene ().name == "MainMenu") {
					if (GameStates.currentState == GAME_STATE.MAIN_MENU) {
						GameStates.SetCurrent_State_TO (GAME_STATE.EXIT);
					} else if (GameStates.currentState == GAME_STATE.EXIT) {
						GameStates.SetCurrent_State_TO (GAME_STATE.MAIN_MENU);
					} else if (GameStates.currentState == GAME_STATE.SETTINGS) {
						GameStates.SetCurrent_State_TO (GAME_STATE.MAIN_MENU);
					}
					else if (GameStates.currentState == GAME_STATE.WORKSHOP && PlayerPrefs.GetInt ("Onetimeanim") == 2) {
						GameStates.SetCurrent_State_TO (GAME_STATE.MAIN_MENU);
						if (PlayerPrefs.GetInt ("FirstTimeGame") == 1) {
							EventManage.SharedInstance.animworkshopback.SetInteger ("Showworkback", 0);
							EventManage.SharedInstance.animPlaybtn.SetInteger ("ShowPlayAnim", 1);
							PlayerPrefs.SetInt ("OnPlaytuto", 1);

						}
						EventManage.SharedInstance.OnWorkShopBack ();
					}

				} else if (SceneManager.GetActiveScene ().name == "InGame") {
					if (GameStates.currentState == GAME_STATE.INGAME) {

						// Howtoplay 1 or 2 marks a how-to-play run. Escape leaves it straight to
						// the MainMenu scene, bypassing loadLevel and its LOADING state, and
						// WaitSetting opens SETTINGS on a later frame than the load request;
						// Howtoplay 3 ends the run and TutorialStrip goes back to 1 or 2 depending
						// on FirstTimeGame.
						if (PlayerPrefs.GetInt ("Howtoplay") == 1 || PlayerPrefs.GetInt ("Howtoplay") == 2) {
							InstantiateStrip.SharedInstance.difficulty = 1;
							SceneManager.LoadScene ("MainMenu");
							StartCoroutine (WaitSetting ());
							PlayerPrefs.SetInt ("Howtoplay", 3);
							if (PlayerPrefs.GetInt ("FirstTimeGame") == 1) {
								PlayerPrefs.SetInt ("TutorialStrip", 1);
							} else {
								PlayerPrefs.SetInt ("TutorialStrip", 2);
							}
						} else if (PlayerPrefs.GetInt ("SecondTutorial") == 3 || PlayerPrefs.GetInt ("FirstTimeTutorial") == 0) {
							Debug.Log ("Enter back ingame");

							if (pausecount == 1) {
								GameStates.SetCurrent_State_TO (GAME_STATE.PAUSEMENU);
							} else {
								GameStates.SetCurrent_State_TO (GAME_STATE.EXIT);
							}

						}	
					} else if (GameStates.currentState == GAME_STATE.EXIT) {
						GameStates.SetCurrent_State_TO (GAME_STATE.RESUME);
					} else if (GameStates.currentState == GAME_STATE.PAUSEMENU) {
						GameStates.SetCurrent_State_TO (GAME_STATE.RESUME);
					}else if (GameStates.currentState == GAME_STATE.LANGUAGE) {
						GameStates.SetCurrent_State_TO (GAME_STATE.RESUME);
					} else if (GameStates.currentState == GAME_STATE.BUYSHIELDROCKETINGAME) {
						GamePlayEventManager.SharedInstance.checkPowers();
						GameStates.SetCurrent_State_TO (GAME_STATE.RESUME);
					} 
				} else if (SceneManager.GetActiveScene ().name == "Story1") {
					if (GameStates.currentState == GAME_STATE.REWARD) {
						if (PlayerPrefs.GetInt ("FirstTimeStory") == 0) {
							PlayerPrefs.SetInt ("StopRewardTuto", 1);
							PlayerPrefs.SetInt ("ActiveFirstUI", 2);
							PlayerPrefs.SetString ("GetReward", "false");
							PlayerPrefs.SetInt ("FirstTimeStory", 1);
							PlayerPrefs.SetInt ("hand", 2);
						}
						PlayerPrefs.SetInt ("ActiveTimer", 1);
						loadLevel ("MainMenu");

					} else {
						if (PlayerPrefs.GetInt ("MiniTutorial") != 1) {
							GameStates.SetCurrent_State_TO (GAME_STATE.MINIEXIT);
						}

					}
				}
			}else if (PlayerPrefs.GetInt ("TutorialStrip") == 2) {
				if (SceneManager.GetActiveScene ().name == "MainMenu") {
					if (GameStates.currentState == GAME_STATE.MAIN_MENU) {
						GameStates.SetCurrent_State_TO (GAME_STATE.EXIT);
					} else if (GameStates.currentState == GAME_STATE.EXIT) {
						GameStates.SetCurrent_State_TO (GAME_STATE.MAIN_MENU);
					} else if (GameStates.currentState == GAME_STATE.SETTINGS) {
						GameStates.SetCurrent_State_TO (GAME_STATE.MAIN_MENU);
					}
					else if (GameStates.currentState == GAME_STATE.WORKSHOP && PlayerPrefs.GetInt ("Onetimeanim") == 2) {
						// During the first game, leaving the workshop also re-arms the play hint;
						// otherwise Escape just returns to MAIN_MENU.
						if(PlayerPrefs.GetInt ("FirstTimeGame") == 1)
						{
							GameStates.SetCurrent_State_TO (GAME_STATE.MAIN_MENU);
							EventManage.SharedInstance.animworkshopback.SetInteger("Showworkback", 0);
							EventManage.SharedInstance.animPlaybtn.SetInteger("ShowPlayAnim", 1);
							PlayerPrefs.SetInt ("OnPlaytuto", 1);
							EventManage.SharedInstance.OnWorkShopBack ();
						} else 	GameStates.SetCurrent_State_TO (GAME_STATE.MAIN_MENU);

					}
					else if (GameStates.previousState != GAME_STATE.LOADING && GameStates.currentState != GAME_STATE.LOADING && GameStates.previousState != GAME_STATE.INGAME && GameStates.currentState != GAME_STATE.WORKSHOP) {
						GameStates.SetCurrent_State_TO (GameStates.previousState);
					}
				} else if (SceneManager.GetActiveScene ().name == "InGame") {
					if (GameStates.currentState == GAME_STATE.INGAME) {

						// No action while CenterPlayer.isOut is set; resetValue clears it for the
						// next run.
						if (CenterPlayer.isOut) {

						} else if (PlayerPrefs.GetInt ("Howtoplay") == 1 || PlayerPrefs.GetInt ("Howtoplay") == 2) {
							InstantiateStrip.SharedInstance.difficulty = 1;
							SceneManager.LoadScene ("MainMenu");
							StartCoroutine (WaitSetting ());
							PlayerPrefs.SetInt ("Howtoplay", 3);
							if (PlayerPrefs.GetInt ("FirstTimeGame") == 1) {
								PlayerPrefs.SetInt ("TutorialStrip", 1);
							} else {
								PlayerPrefs.SetInt ("TutorialStrip", 2);
							}
						} 

						else {
							GameStates.SetCurrent_State_TO (GAME_STATE.PAUSEMENU);
						}
					} 
					else if (GameStates.currentState == GAME_STATE.SHOP && isAppleRetry==1) {
						
						GameStates.SetCurrent_State_TO (GameStates.previousState);
						SaveCooldown.collingdown = true;
					}
					else if (GameStates.currentState == GAME_STATE.SAVEME && GameStates.previousState == GAME_STATE.SHOP)
					{
					}
					else if (GameStates.currentState == GAME_STATE.BUYSHIELDROCKETINGAME) {
						GamePlayEventManager.SharedInstance.checkPowers();
						GameStates.SetCurrent_State_TO (GAME_STATE.RESUME);
					}
					else if (GameStates.currentState == GAME_STATE.HIGHESTSCORE) {
						if (PlayerPrefs.GetInt ("FirstTimeGame") == 2) {
							PlayerPrefs.SetInt ("FirstTimeGame", 2);
						}
					}
					else if (GameStates.currentState == GAME_STATE.PAUSEMENU) {
						GameStates.SetCurrent_State_TO (GAME_STATE.RESUME);
					}else if (GameStates.previousState != GAME_STATE.LOADING && GameStates.currentState != GAME_STATE.LOADING && GameStates.previousState != GAME_STATE.INGAME && GameStates.currentState != GAME_STATE.GAMEDECISION && GameStates.currentState != GAME_STATE.ENDMISSION && GameStates.previousState != GAME_STATE.SAVEME && GameStates.currentState != GAME_STATE.HIGHESTSCORE) {
						GameStates.SetCurrent_State_TO (GameStates.previousState);
					} else if (GameStates.currentState == GAME_STATE.GAMEDECISION)
					{

						loadLevel("MainMenu");
						GamePlayEventManager.SharedInstance.Game_Over_Characterselect();
						resetValue();

					}
				} else if (SceneManager.GetActiveScene ().name == "Story1") {
					if (GameStates.currentState == GAME_STATE.REWARD) {
						if (PlayerPrefs.GetInt ("FirstTimeStory") == 0) {
							PlayerPrefs.SetInt ("StopRewardTuto", 1);
							PlayerPrefs.SetInt ("ActiveFirstUI", 2);
							PlayerPrefs.SetString ("GetReward", "false");
							PlayerPrefs.SetInt ("FirstTimeStory", 1);
							PlayerPrefs.SetInt ("hand", 2);
						}
						PlayerPrefs.SetInt ("ActiveTimer", 1);
						loadLevel ("MainMenu");

					} else {
						if (PlayerPrefs.GetInt ("MiniTutorial") != 1) {
							GameStates.SetCurrent_State_TO (GAME_STATE.MINIEXIT);
						}

					}
				} 
				// Set only in this mode; every frame without an Escape press clears it.
				isBackKeyPressed = true;
			}

			else {
				if (GameStates.currentState == GAME_STATE.MAIN_MENU) {
					if (SceneManager.GetActiveScene ().name == "MainMenu") {
						GameStates.SetCurrent_State_TO (GAME_STATE.EXIT);
					}
				}
					
				}
		} else {
			isBackKeyPressed = false;
		}
	}
	/// <summary>
	/// Binds a screen root by lower-cased name substring, tested in order with else-if, so the
	/// first matching key wins: a name containing both endmission and mission binds
	/// OverMissionScreen because endmission is tested first. Names matching no key are ignored.
	/// </summary>
	public void assignInstanceToObject(string objectname, GameObject assignedObject) {

		objectname = objectname.ToLower();if (objectname.Contains("mainmenu")) {
			MenuScreen = assignedObject;
		} else if (objectname.Contains("help")) {
			HelpScreen = assignedObject;
		}  else if (objectname.Contains("shop")) {
			ShopScreen = assignedObject;
		} else if (objectname.Contains("exit")) {
			ExitScreen = assignedObject;
		}else if (objectname.Contains("credit")) {
			CreditScreen = assignedObject;
		} else if (objectname.Contains("pause")) {
			PauseScreen = assignedObject;
		} else if (objectname.Contains("rateus")) {
			RateScreen = assignedObject;
		}

		else if (objectname.Contains("minipop")) {
			MiniexitScreen = assignedObject;
		} else if (objectname.Contains("gameover")) {
			GameOverScreen = assignedObject;
		}else if (objectname.Contains("endmission")) {
			OverMissionScreen = assignedObject;
		} else if (objectname.Contains("saveme")) {
			SaveMeScreen = assignedObject;
		} else if (objectname.Contains("leaderboard")) {
			LeaderBoardScreen = assignedObject;
		}else if (objectname.Contains("highestscore")) {
			HighestScoreScreen = assignedObject;
		} else if (objectname.Contains("workshoop")) {
			WorkShopScreen = assignedObject;
		} else if (objectname.Contains("buypopup")) {
			BuyShiledRocket = assignedObject;
		}else if (objectname.Contains("mission")) {
			MissionScreen = assignedObject;
		} else if (objectname.Contains("setting")) {
			SettingScreen = assignedObject;
		} else if (objectname.Contains("language")) {
			LanguageScreen = assignedObject;
		}

		else if (objectname.Contains("onretryover")) {
			RetryScreen = assignedObject;
		}

		else if (objectname.Contains("rewardscore")) {
			RewardScreen = assignedObject;
		}

		else if (objectname.Contains("loading")) {
			if (LoadingScreen != null) {
				Destroy (LoadingScreen);
				LoadingScreen = null;
			}
			LoadingScreen = assignedObject;
		}

	}

	/// <summary>
	/// Pairs each GAME_STATE with its handler for GameStates. AFTERSPLASH, LEVELSELECTION and
	/// TUTORIAL map to handlers with empty bodies, so entering them leaves the screens as they
	/// were.
	/// </summary>
	public void RegisterGameStates()
	{
		GameStates.RegisterStates (GAME_STATE.SPLASH, splash);
		GameStates.RegisterStates (GAME_STATE.MAIN_MENU, MainMenu);
		GameStates.RegisterStates (GAME_STATE.AFTERSPLASH, AfterSplash);
		GameStates.RegisterStates (GAME_STATE.SHOP, InAppState);
		GameStates.RegisterStates (GAME_STATE.BUYSHIELDROCKETINGAME, buyrocketshield);
		GameStates.RegisterStates (GAME_STATE.HELP, Help);
		GameStates.RegisterStates (GAME_STATE.INGAME, InGame);
		GameStates.RegisterStates (GAME_STATE.STORY, Story1);
        GameStates.RegisterStates (GAME_STATE.LOADING, Loading);
		GameStates.RegisterStates (GAME_STATE.LEVELSELECTION, LevelSelection);
		GameStates.RegisterStates (GAME_STATE.ABOUT_US, AboutUs);
		GameStates.RegisterStates (GAME_STATE.SETTINGS, Settings);
		GameStates.RegisterStates (GAME_STATE.LANGUAGE, SelectLanguage);
		GameStates.RegisterStates (GAME_STATE.PAUSEMENU, PauseMenu);
		GameStates.RegisterStates (GAME_STATE.RESUME, Resume);
		GameStates.RegisterStates (GAME_STATE.GAMEDECISION , GameDecision);
		GameStates.RegisterStates (GAME_STATE.TUTORIAL , TutorialDone);

		GameStates.RegisterStates (GAME_STATE.EXIT , ExitPopup);
		GameStates.RegisterStates (GAME_STATE.RATEUS , Rateus);
		GameStates.RegisterStates (GAME_STATE.MINIEXIT, miniexit);
		GameStates.RegisterStates (GAME_STATE.WORKSHOP, WorkShop);
		GameStates.RegisterStates (GAME_STATE.MISSION, Mission);
		GameStates.RegisterStates (GAME_STATE.SAVEME, SaveMe);
		GameStates.RegisterStates (GAME_STATE.REWARD, Reward);
		GameStates.RegisterStates (GAME_STATE.LEADERBOARD, LeaderBoard);
		GameStates.RegisterStates (GAME_STATE.ENDMISSION, EndMission);
		GameStates.RegisterStates (GAME_STATE.HIGHESTSCORE, HighestScore);
		GameStates.RegisterStates (GAME_STATE.INAPPPOPUP, InAppSuccessFailPopups);
	}

	/// <summary>
	/// Called every frame in SPLASH; it does nothing until the MainMenu scene is active, then
	/// starts the routing coroutine once and resumes audio.
	/// </summary>
	void splash()
	{

		if (SceneManager.GetActiveScene ().name == "MainMenu" && !calloncesplash) {
			calloncesplash = true;
			StartCoroutine (waitTimeOfSplash ());
			ResumeSound();
		}
	}


	/// <summary>
	/// Adds coins, or spends them when negative, on the TotalAddCoine preference and mirrors the
	/// sum in totalcoins. With 250 saved, updateCoins(100) stores 350; a negative amount changes
	/// only the balance. Labels refresh in the menu scene, or in InGame only while SHOP is current.
	/// </summary>
	public void updateCoins(int coins){

		// Reads the stored balance rather than the field, so a value written to PlayerPrefs
		// elsewhere is picked up before adding.
		totalcoins = PlayerPrefs.GetInt ("TotalAddCoine");
		totalcoins = totalcoins + coins;
		PlayerPrefs.SetInt ("TotalAddCoine", totalcoins);
		// In a run a credit reaches the run's coins ("TotalCoin") too: it can pay a revive, and
		// CalCoin, which banks what they gained over the balance, does not lose the run's coins.
		if (coins > 0 && SceneManager.GetActiveScene ().name == "InGame") {
			PlayerPrefs.SetInt ("TotalCoin", PlayerPrefs.GetInt ("TotalCoin") + coins);
		}
		if (SceneManager.GetActiveScene ().name == "MainMenu") {
			UpdateGetCoinText ();
		} else if (SceneManager.GetActiveScene ().name == "InGame" && GameStates.currentState == GAME_STATE.SHOP) {
            
			UpdateIngameScoretxt();
		}
	}

	/// <summary>
	/// Same pattern for apples on the TotalApple preference, with no floor here; callers such as
	/// btnfiveapple check TotalApple first, so 12 apples after UpdateApples(-5) become 7.
	/// </summary>
	public void UpdateApples(int apples){

		TotalApple = PlayerPrefs.GetInt ("TotalApple");
		TotalApple = TotalApple + apples;
		PlayerPrefs.SetInt ("TotalApple", TotalApple);
		if (SceneManager.GetActiveScene ().name == "MainMenu") {
			UpdateGetAppleText();
		} else if (SceneManager.GetActiveScene ().name == "InGame" && GameStates.currentState == GAME_STATE.SHOP) {
            
			UpdateIngameScoretxt();
		}
	}

	/// <summary>
	/// Menu-scene labels; both must be bound when this runs.
	/// </summary>
	void UpdateGetAppleText()
	{
		appletxt.text = "" + TotalApple;
		shopappletxt.text = "" +TotalApple;
	}
	/// <summary>
	/// Writes the balance into the menu, shop and workshop coin labels.
	/// </summary>
	void UpdateGetCoinText()
	{
		coinetxt.text = "" + totalcoins;
        shoptotalcointxt.text= "" + totalcoins;
        workshopcointxt.text= "" + totalcoins;
    }

	/// <summary>
	/// Rocket stock on the RocketPow preference; the rocket event fires only while it is above 0.
	/// No label is refreshed here.
	/// </summary>
	public void UpdateRocket(int rocket){

		TotalRocket = PlayerPrefs.GetInt ("RocketPow");
		TotalRocket = TotalRocket + rocket;
		PlayerPrefs.SetInt ("RocketPow", TotalRocket);
	}
	/// <summary>
	/// Shield stock on ShieldPow, checked by the shield event the same way.
	/// </summary>
	public void UpdateShield(int shield){

		TotalShield = PlayerPrefs.GetInt ("ShieldPow");
		TotalShield = TotalShield + shield;
		PlayerPrefs.SetInt ("ShieldPow", TotalShield);
	}
	/// <summary>
	/// Central button dispatcher: a click sound plays, then the event name picks a case, and names
	/// not listed only play the sound. Several cases call loadLevel or LoadLevel before further
	/// work; SceneManager.LoadScene completes on the next frame, so the calls after it still reach
	/// the objects of the scene being left.
	/// </summary>
	public void mainMenuEvents(string eventName)
	{
		MySound.playSoundOneShot (SOUND_CLIP.BUTTON_CLICK, transform);
		switch (eventName) {
		// Play from the menu. During the first game, OnPlaytuto 1 means the workshop tutorial is
		// done and starts a normal run marked sectuto 4; otherwise the first guided tutorial
		// starts with sectuto 2. pausecount ends as 1 on both first-game paths. Later games count
		// toward the rate prompt.
		case "play":

			if(PlayerPrefs.GetInt ("FirstTimeGame") == 1)
			{
				if (PlayerPrefs.GetInt ("OnPlaytuto") == 1) {
					EventManage.SharedInstance.animPlaybtn.SetInteger ("ShowPlayAnim", 0);
					isingame = true;
					PlayerPrefs.SetInt("FirstDiff", 0);
					PlayerPrefs.SetInt ("FirstTimeTutorial", 2);
					PlayerPrefs.SetInt ("SecondTutorial", 2);
					PlayerPrefs.SetInt ("Howtoplay", 3);
					PlayerPrefs.SetInt ("OnlyOnce", 2);
					PlayerPrefs.SetInt ("sectuto", 4);
				} else {
					pausecount = 1;
					EventManage.handcount = 1;
					EventManage.SharedInstance.animPlaybtn.SetInteger ("ShowPlayAnim", 0);
					PlayerPrefs.SetInt ("FirstTimeTutorial", 0);
					PlayerPrefs.SetInt ("SecondTutorial", 1);
					PlayerPrefs.SetInt ("Howtoplay", 3);
					PlayerPrefs.SetInt ("TutorialStrip", 1);
					PlayerColiderScript.ForTuto = 1;
					PlayerPrefs.SetInt ("Fordiff", 1);
					PlayerPrefs.SetInt ("OnlyOnce", 2);
					PlayerPrefs.SetInt ("sectuto", 2);
				} 
				pausecount = 1;
				loadLevel("InGame");
			}
			else {
				PlayerPrefs.SetInt("OnlyOnce",2);
				PlayerPrefs.SetInt ("Howtoplay", 4);
				PlayerPrefs.SetInt ("SecondTutorial", 1);
				PlayerPrefs.SetInt ("FirstTimeTutorial", 2);
				PlayerPrefs.SetInt ("TutorialStrip", 2);
				isingame = true;
				ratecount++;
				loadLevel("InGame");
			}

			break;

		// Restart from game over: run values are reset before InGame loads.
		case "onoverplay":
			PlayerPrefs.SetInt ("OnlyOnce", 2);
			PlayerPrefs.SetInt ("FirstTimeTutorial", 2);
			PlayerPrefs.SetInt ("SecondTutorial", 4);
			isingame = true;
			resetValue();
			loadLevel ("InGame");
			break;
        // Flips the control scheme, logs the change to analytics, saves it and updates the button
        // art.
        case "buttontoggle":

            if (isInversed == false)
            {
                isInversed = true;
            }
            else
            {
                isInversed = false;
            }
            FlurryIntegration.SharedInstance.LogEventsFlurry("control changed");

            PlayersPrefData.SetBool(PlayersPrefData.isInversed, isInversed);
            ReverseControls.SharedInstance.setInverseButtonTexture(isInversed);
            break;

        case "BuyChar":


            EventManage.SharedInstance.BuyCharacter();


            break;
        // Leaves how-to-play straight to the MainMenu scene and opens SETTINGS through
        // WaitSetting.
        case "howtoplayback":

            InstantiateStrip.SharedInstance.difficulty=1;
            SceneManager.LoadScene("MainMenu");
            StartCoroutine(WaitSetting());
		
            break;

            
        // Replay branches on InstantiateStrip.RetryCount: 1 restarts the first tutorial and 3 the
        // second through a direct load; any other value banks the run's score and coins through
        // OnMenuAddScore and CalCoin before resetValue prepares a new run.
        case "replay":

            if(InstantiateStrip.RetryCount==1){
                // LoadLevel, unlike loadLevel, skips the LOADING state and loadingDelay and leaves
                // the game unpaused.
                LoadLevel("InGame");
                PlayerPrefs.SetInt ("FirstTimeTutorial", 0);
                PlayerPrefs.SetInt ("TutorialStrip", 1);
                PlayerColiderScript.ForTuto = 1;
                PlayerPrefs.SetInt ("Fordiff", 1);
                istree=true;
                DragonCollision.SharedInstance.ResetTutorial();
            }
            else if(InstantiateStrip.RetryCount==3)
            {
                loadLevel("InGame");
                PlayerPrefs.SetInt("SecondTutorial",2);
                PlayerPrefs.DeleteKey("FirstDiff");
                PlayerColiderScript.ForTuto = 1;
                PlayerController.SharedInstance.isDown = true;
                DragonCollision.SharedInstance.ResetTutorial();
            }
            else{
            
                loadLevel("InGame");
                GamePlayEventManager.SharedInstance.RetryStartgame ();
                CenterPlayer.SharedInstance.OnMenuAddScore();
                CenterPlayer.SharedInstance.CalCoin();
                GamePlayEventManager.SharedInstance.Game_Over_Characterselect();

                resetValue();

            }
                
			break;

			// Replay from SAVEME: the same banking as a normal replay, with checkPowers refreshing
			// the power state before the reset.
			case "savereplay":
				isingame = true;
				loadLevel ("InGame");
				CenterPlayer.SharedInstance.OnMenuAddScore ();
				CenterPlayer.SharedInstance.CalCoin ();
				GamePlayEventManager.SharedInstance.Game_Over_Characterselect();
				GamePlayEventManager.SharedInstance.checkPowers();

			resetValue();
			break;
                
           

        // Shows an interstitial ad, then returns to the menu.
        case "overmenu":

			AdmobIntegration.SharedInstance.ShowInterstitial ("interstitial");
				loadLevel ("MainMenu");
				GamePlayEventManager.SharedInstance.Game_Over_Characterselect();

			resetValue();

			break;

        // SecondTutorial 3 marks the end of the second tutorial, so leaving now records the
        // tutorial steps as done; any other run banks score and coins and resets before the menu.
        case "mainmenu":
                     
			if (PlayerPrefs.GetInt ("SecondTutorial") == 3) {
				
				loadLevel ("MainMenu");

				PlayerPrefs.SetInt ("ActiveFirstUI", 1);
				PlayerPrefs.DeleteKey ("FirstDiff");
				PlayerPrefs.SetInt ("OnPlaytuto", 1);
				PlayerPrefs.SetInt ("StopRewardTuto", 1);
				PlayerPrefs.SetInt ("ShowWorktuto", 1);
				PlayerColiderScript.ForTuto = 1;
				PlayerPrefs.SetInt ("OnlyOnce", 2);
				PlayerController.SharedInstance.isDown = true;
			} else {
				
				loadLevel ("MainMenu");

				CenterPlayer.SharedInstance.OnMenuAddScore ();
				CenterPlayer.SharedInstance.CalCoin ();
				GamePlayEventManager.SharedInstance.Game_Over_Characterselect();

				resetValue();

			}
            break;
        case "pause":

			GameStates.SetCurrent_State_TO (GAME_STATE.PAUSEMENU);
			break;

		// Pauses and opens the in-game language popup.
		case "ingamelanguage":
			isGamePause = true;
			GameStates.SetCurrent_State_TO (GAME_STATE.LANGUAGE);

			break;
            
		// Starts a store purchase for a fixed product through InAppIntegration; the outcome is
		// handled outside this switch.
		case "purchase":
            
			InAppIntegration.SharedInstance.purchaseProduct ("com.quadarex.100apples");


			break;
		// Closes the purchase popup, clears both result flags and returns to the state before the
		// popup.
		case "purchaseok":
			if (PurchasePopups != null) {
				Destroy (PurchasePopups);
				PurchasePopups = null;
			}
			isPurchaseSuccess = false;
			isPurchaseNotSuccess = false;
			GameStates.SetCurrent_State_TO (GameStates.previousState);
			break;
		case "resume":
			GameStates.SetCurrent_State_TO (GAME_STATE.RESUME);
			break;
		// Resumes and refreshes the power state with checkPowers.
		case "againresume":
			
			GameStates.SetCurrent_State_TO (GAME_STATE.RESUME);
			GamePlayEventManager.SharedInstance.checkPowers();
       
			break;
		case "help":
			break;
                
		// Starts how-to-play: tutorial flags are written, InGame loads with its 4 second delay,
		// and FirstTimeGame and OnPlaytuto are settled in the same frame, so loadingDelay reads
		// them later. When FirstTimeGame is not 1 it becomes 2, and loadingDelay then shows the
		// power buttons through ShowPowerUpbtn unless Howtoplay is 2.
		case "helpbtn":
			
			PlayerPrefs.SetInt ("Howtoplay", 1);
			PlayerPrefs.SetInt ("TutorialStrip", 1);
			PlayerPrefs.SetInt ("RestartTutorial", 1);
			PlayerPrefs.SetInt ("FirstTimeTutorial", 1);
			PlayerPrefs.SetInt ("SecondTutorial", 1);
			PlayerPrefs.SetInt ("GivePower", 1);
			PlayerPrefs.SetInt("FirstDiffculty",0);
			PlayerPrefs.SetInt ("OnlyOnce",2);
			SharedInstance.isingame = false;
			loadLevel("InGame");
			// During the first game, OnPlaytuto 1 keeps the finished workshop tutorial and stops
			// the reward hint, also hiding the workshop hint when sectuto is 3; OnPlaytuto 0 keeps
			// the first-game state.
			if(PlayerPrefs.GetInt ("FirstTimeGame") == 1)
			{
				if (PlayerPrefs.GetInt ("OnPlaytuto") == 1) {
					Debug.Log("Enter help1");
				
					PlayerPrefs.SetInt ("OnPlaytuto", 1);
					if(PlayerPrefs.GetInt("sectuto")==3)
					{
						PlayerPrefs.SetInt ("StopRewardTuto", 1);
						PlayerPrefs.SetInt ("ShowWorktuto", 1);

					}
					else
					{
						PlayerPrefs.SetInt ("StopRewardTuto", 1);

					}

					

				} else {
					PlayerPrefs.SetInt ("FirstTimeGame", 1);
					PlayerPrefs.SetInt ("OnPlaytuto", 0);
				}
			}
			else{
				PlayerPrefs.SetInt ("FirstTimeGame", 2);
				PlayerPrefs.SetInt ("StopRewardTuto", 2);
				Debug.Log("Enter in ingame how");
			}
			break;

        // Same flow as helpbtn, from the how-to-play button.
        case "btnhowtoplay":

			PlayerPrefs.SetInt ("Howtoplay", 1);
			PlayerPrefs.SetInt ("TutorialStrip", 1);
			PlayerPrefs.SetInt ("RestartTutorial", 1);
			PlayerPrefs.SetInt ("GivePower", 1);
			PlayerPrefs.SetInt ("FirstTimeTutorial", 1);
			PlayerPrefs.SetInt ("SecondTutorial", 1);
			PlayerPrefs.SetInt("FirstDiffculty",0);
			PlayerPrefs.SetInt ("OnlyOnce",2);
			SharedInstance.isingame = false;
			loadLevel("InGame");
			if(PlayerPrefs.GetInt ("FirstTimeGame") == 1)
			{
				if (PlayerPrefs.GetInt ("OnPlaytuto") == 1) {
					Debug.Log("Enter help1");

					PlayerPrefs.SetInt ("OnPlaytuto", 1);
				if(PlayerPrefs.GetInt("sectuto")==3)
					{
						PlayerPrefs.SetInt ("StopRewardTuto", 1);
						PlayerPrefs.SetInt ("ShowWorktuto", 1);

					}
					else
					{
						PlayerPrefs.SetInt ("StopRewardTuto", 1);

					}



				} else {
					PlayerPrefs.SetInt ("FirstTimeGame", 1);
					PlayerPrefs.SetInt ("OnPlaytuto", 0);
				}
			}
			else{
				PlayerPrefs.SetInt ("FirstTimeGame", 2);
				PlayerPrefs.SetInt ("StopRewardTuto", 2);
				Debug.Log("Enter in ingame how");
			}


				break;

		case "credit":
			GameStates.SetCurrent_State_TO (GAME_STATE.ABOUT_US);
			break;

		// Both sound buttons toggle the same setting.
		case "sound":
			
			setSoundStatus();

			break;


		case "sound1":
            
			setSoundStatus();


			break;
                
		// Opens the privacy policy page in the system browser.
		case "btnprivatepolicy":
			
			Application.OpenURL("http://www.quadarex.example/privacy-policy/");
            
                
			break;

		// Opens the platform leaderboard UI.
		case "google":

			print("show leaderborad");
			GooglePlayIntegration.SharedInstance.showLeaderboard();

			break;


		case "shop":



			GameStates.SetCurrent_State_TO (GAME_STATE.SHOP);
			EventManage.SharedInstance.ShowCoin ();
			break;

		case "back":

			backButtonClicked ();

			break;
		case "exit":

			GameStates.SetCurrent_State_TO (GAME_STATE.EXIT);



			break;
		// Quits the app; after the second tutorial the completion flags are written first. Unity
		// saves PlayerPrefs when the application quits, so they persist.
		case "yes":
                
			if (PlayerPrefs.GetInt ("SecondTutorial") == 3) {
				PlayerPrefs.SetInt ("ActiveFirstUI", 1);
				PlayerPrefs.DeleteKey ("FirstDiff");
				PlayerPrefs.SetInt ("OnPlaytuto", 1);
				PlayerPrefs.SetInt ("StopRewardTuto", 1);
				PlayerPrefs.SetInt ("ShowWorktuto", 1);
				PlayerColiderScript.ForTuto = 1;
				PlayerController.SharedInstance.isDown = true;
				Application.Quit ();

			} else {
				Application.Quit ();
			}
                

			break;
                
		// Closes the exit prompt: back to MAIN_MENU in the menu scene, RESUME in InGame.
		case "no":
                
			if (SceneManager.GetActiveScene ().name == "MainMenu") {
				GameStates.SetCurrent_State_TO (GAME_STATE.MAIN_MENU);
			}
			if(SceneManager.GetActiveScene ().name == "InGame")
			{
				Debug.Log("No..........");
				GameStates.SetCurrent_State_TO (GAME_STATE.RESUME);
			}
			break;

		// Confirms leaving the story. Inside the mini tutorial (MiniTutorial 1) it grants 100
		// coins and the first-story flags, and ActiveTimer 1 makes loadingDelay take one life on
		// reaching the menu.
		case "miniyes":

			if (PlayerPrefs.GetInt ("MiniTutorial") == 1) {
				if (PlayerPrefs.GetInt ("FirstTimeStory") == 0) {
					
					PlayerPrefs.SetInt ("StopRewardTuto", 1);
					PlayerPrefs.SetInt ("ActiveFirstUI", 2);
					PlayerPrefs.SetString ("GetReward", "false");
					PlayerPrefs.SetInt ("FirstTimeStory", 1);
					PlayerPrefs.SetInt ("hand", 2);
				}
				PlayerPrefs.SetInt ("ActiveTimer", 1);
				updateCoins (100);
			}
			
			loadLevel ("MainMenu");
			break;

		// Stays in the story: clicks are released and STORY is entered again.
		case "minino":

			MovingScript.SharedInstance.isClick = false;
			GameStates.SetCurrent_State_TO (GAME_STATE.STORY);
			break;

		// Opens the shop and refreshes coins through the manager that exists in the current scene.
		case "pluscoins":
			

			GameStates.SetCurrent_State_TO (GAME_STATE.SHOP);
			if (SceneManager.GetActiveScene().name == "InGame") {
				GameOverEvent.SharedInstance.ShowCoin ();
			} else {
				EventManage.SharedInstance.ShowCoin ();
			}
			break;
		case "leftbutton":

			break;
			
		case "rightbutton":

			break;
            

		// Opens the workshop; in the menu it also hides the workshop hint and refreshes the
		// workshop labels.
		case "workshopbutton":
			GameStates.SetCurrent_State_TO (GAME_STATE.WORKSHOP);
			if (SceneManager.GetActiveScene().name == "InGame") {
				GameOverEvent.SharedInstance.ShowCoin ();

			} else {
				EventManage.SharedInstance.animworktuto.SetInteger ("showworktuto", 0);
				EventManage.SharedInstance.ShowCoin ();
				WorkShopScript.SharedInstance.UpdateText ();

			}
			break;

		// Opens the story scene. The first visit (FirstTimeStory not 1) resets the mini tutorial,
		// clears the tutorial key, records sectuto 3 and disables menu button 5; later visits set
		// MiniTutorial 2.
		case "rewardbutton":


			if (PlayerPrefs.GetInt ("FirstTimeStory") == 1) {
				
				PlayerPrefs.SetInt ("MiniTutorial", 2);
			} else {
				
				PlayerPrefs.SetInt ("MiniTutorial", 0);
				PlayerPrefs.DeleteKey ("tutorial");
				PlayerPrefs.SetInt ("sectuto", 3);
				EventManage.SharedInstance.Buttons [5].interactable = false;
			}
			loadStory ("Story1");
			break;
		case "settings":
            
			GameStates.SetCurrent_State_TO (GAME_STATE.SETTINGS);
			break;
		// Opens the leaderboard only when signed in; otherwise it starts the login and stays on
		// the current screen.
		case "leaderboardbutton":
			if (GooglePlayIntegration.SharedInstance.isLoginSuccesful) {
				GameStates.SetCurrent_State_TO (GAME_STATE.LEADERBOARD);
				EventManage.SharedInstance.ShowCoin ();
			} else {
				GooglePlayIntegration.SharedInstance.login ();
			}
			break;
		case "missionbutton":
			GameStates.SetCurrent_State_TO (GAME_STATE.MISSION);
			EventManage.SharedInstance.ShowCoin ();
			break;
		case "music":
			setMusicStatus ();
			break;
		case "music1":
			setMusicStatus ();
			break;



		// Applies btn_lag_count as the language: it is pushed into ParseJSON, saved, parsed and
		// shown on all labels, then the menu returns and the language list's scrollbar is reset to
		// value 1 with size 0.23.
		case "settingbackbtn":
			ParseJSON.instance.lag_count = btn_lag_count;


			PlayerPrefs.SetInt ("LanguageNumber", btn_lag_count);
			Debug.Log ("Language Number   "+PlayerPrefs.GetInt ("LanguageNumber"));
			PlayerPrefs.SetInt ("ButtonId", btn_img_count);
			ParseJSON.instance.ParseJSONData ();
			DisplayLanguage.SharedInstance.DisplayAllTexts ();



			GameStates.SetCurrent_State_TO (GAME_STATE.MAIN_MENU);

			SettingScreen.transform.GetChild(7).GetChild(2).GetComponent<Scrollbar> ().value = 1;
			SettingScreen.transform.GetChild(7).GetChild(2).GetComponent<Scrollbar> ().size = 0.23f;

			break;


		case "leaderbordback":
			GameStates.SetCurrent_State_TO (GAME_STATE.MAIN_MENU);
			break;

		case "magBuybutton":
			WorkShopScript.SharedInstance.BuyMagnet ();
			break;

		case "shieldupgradebtn":
			WorkShopScript.SharedInstance.BuyShield ();
			break;

		// In InGame the shield is bought through GameOverEvent. In the menu, the purchase
		// completes the buy tutorial when the rocket step already ran (buycount 1, Onetimeanim 1):
		// Onetimeanim becomes 2, which lets Escape leave the workshop.
		case "shieldBuybutton":
			if (SceneManager.GetActiveScene().name == "InGame") {
				GameOverEvent.SharedInstance.Pow2Up ();
				isBuy2 = true;

			} else  {
				
				if (buycount == 1 && PlayerPrefs.GetInt ("Onetimeanim") == 1) {
					buycount = 2;
					PlayerPrefs.SetInt ("PlayShield", 1);
					EventManage.SharedInstance.animBuyShield.SetInteger ("playBuyshieldtuto", 0);
					PlayerPrefs.SetInt ("Onetimeanim", 2);
				}

				EventManage.SharedInstance.Pow2Up ();
				isBuy2 = true;
			}
			break;
		// In-game shield purchase with a coin check: below 50 coins the shop opens instead.
		case "buyshield":
			if (SceneManager.GetActiveScene().name == "InGame") {
				if (totalcoins < 50) {
					GameStates.SetCurrent_State_TO (GAME_STATE.SHOP);

				} else {
					GameOverEvent.SharedInstance.Pow2Up ();
					isBuy2 = true;
				}
			}
			break;
		// In the menu during the first game, the rocket purchase is the buy tutorial's first step:
		// buycount becomes 1, and Onetimeanim moves from 0 to 1 once. Buying the rocket then the
		// shield takes Onetimeanim from 0 to 1 to 2.
		case "rocketBuybutton":
			if (SceneManager.GetActiveScene().name == "InGame") {
				GameOverEvent.SharedInstance.Pow1Up ();
				isBuy = true;
			} else {
				if (PlayerPrefs.GetInt ("FirstTimeGame") == 1) {
					buycount = 1;
					
					if (PlayerPrefs.GetInt ("Onetimeanim") == 0) {
						PlayerPrefs.SetInt ("PlayRoc", 1);
						PlayerPrefs.SetInt ("Onetimeanim", 1);
					}
					EventManage.SharedInstance.animBuyRocket.SetInteger ("playBuyrockettuto", 0);

				}
				EventManage.SharedInstance.Pow1Up ();
				isBuy = true;
			}
			break;

		// In-game rocket purchase with the same 50 coin check as buyshield.
		case "buyrockets":
			if (SceneManager.GetActiveScene().name == "InGame") {
				if (totalcoins < 50) {
					GameStates.SetCurrent_State_TO (GAME_STATE.SHOP);

				} else {
					GameOverEvent.SharedInstance.Pow1Up ();
					isBuy = true;
				}
			}
			break;

		case "timerBuybutton":
			WorkShopScript.SharedInstance.BuyTime ();
			break;

		// Back from the workshop: during the first game it arms the play-button hint (OnPlaytuto
		// 1), which the play event reads to start a normal run.
		case "workshopback":
			GameStates.SetCurrent_State_TO (GAME_STATE.MAIN_MENU);
			if (PlayerPrefs.GetInt ("FirstTimeGame") == 1) {
				EventManage.SharedInstance.animworkshopback.SetInteger("Showworkback", 0);
				EventManage.SharedInstance.animPlaybtn.SetInteger("ShowPlayAnim", 1);
				PlayerPrefs.SetInt ("OnPlaytuto", 1);
			} else {
				
			}
			EventManage.SharedInstance.OnWorkShopBack ();
			break;

		case "missionback":
			GameStates.SetCurrent_State_TO (GAME_STATE.MAIN_MENU);
			break;

		// Returns to whatever state opened the shop.
		case "shopback":
			GameStates.SetCurrent_State_TO (GameStates.previousState);
			break;
		// Coin revive. TotalCoin holds the run's coins; when it reaches GameConstant.RetryCoin
		// (200 after resetValue), the dragon goes back to (0, -22.5, 0), the player restarts and
		// OnCoinRetry returns to a paused INGAME before RetryCoins runs. With 150 run coins
		// against 200, the shop opens on its coin tab with isAppleRetry 1, so backing out returns
		// to the revive.
		case "cointry":
			if(PlayerPrefs.GetInt ("TotalCoin") >= GameConstant.RetryCoin)
			{
				SaveCooldown.collingdown = false;
				DragonCollision.DragonEnemy.transform.position=new Vector3(0f,-22.5f,0f);
				DragonCollision.moveDragon=1;
				DragonCollision.isDragon=true;
				DragonCollision.dragonRunningDown = 2;
				CenterPlayer.SharedInstance.OnRetryStart();

				OnCoinRetry();
				GamePlayEventManager.SharedInstance.RetryCoins();

			}else{
				
				isAppleRetry = 1;
				shopCount = 1;
				SaveCooldown.SharedInstance.txtCointry.gameObject.SetActive(false);
				SaveCooldown.collingdown = false;
				GameStates.SetCurrent_State_TO (GAME_STATE.SHOP);
			}
			break;

			
		// Apple revive, the same flow against GameConstant.RetryApple (1 after resetValue) using
		// the TotalApple field; short of apples, the shop opens on its apple tab.
		case "btnapple":

			if(TotalApple >= GameConstant.RetryApple)
			{
				SaveCooldown.collingdown = false;

				DragonCollision.DragonEnemy.transform.position=new Vector3(0f,-22.5f,0f);
				DragonCollision.moveDragon=1;
				DragonCollision.isDragon=true;
				DragonCollision.dragonRunningDown = 2;
				CenterPlayer.SharedInstance.OnRetryStart();

				OnCoinRetry();
				GamePlayEventManager.SharedInstance.RetryApple();
			}else{

				isAppleRetry = 1;
				shopCount = 2;
				SaveCooldown.SharedInstance.txtAppleRetry.gameObject.SetActive(false);
				SaveCooldown.collingdown = false;
				GameStates.SetCurrent_State_TO (GAME_STATE.SHOP);
			}
			break;

		// Retry inside a tutorial: Howtoplay 2 restarts the how-to-play run as Howtoplay 1, any
		// other value restarts the first tutorial. Both reload InGame directly and set istree.
		case "retry":

			if(PlayerPrefs.GetInt ("Howtoplay") == 2)
			{
				PlayerColiderScript.ForTuto = 1;
				PlayerPrefs.SetInt ("Howtoplay",1);
				PlayerPrefs.SetInt("TutorialStrip",1);
				PlayerPrefs.SetInt ("RestartTutorial",1);
				PlayerPrefs.SetInt ("GivePower",1);
				PlayerPrefs.SetInt("FirstDiffculty",0);
				PlayerController.SharedInstance.isDown=true;
			}
			else
			{
                PlayerPrefs.DeleteKey("FirstTimeTutorial");
                PlayerPrefs.SetInt("TutorialStrip",1);
                PlayerColiderScript.ForTuto=1;
                DragonCollision.SharedInstance.ResetTutorial();
                
			}
			LoadLevel ("InGame");
			istree=true;
			
			break;
                
		case "tutopause":

			GameStates.SetCurrent_State_TO (GAME_STATE.EXIT);
			break;

		case "pauseclose":
			GameStates.SetCurrent_State_TO (GAME_STATE.RESUME);
			break;


		case "overclose":
				loadLevel ("MainMenu");
				GamePlayEventManager.SharedInstance.Game_Over_Characterselect();
			break;
                

		// Rocket button. During the second tutorial (SecondTutorial 3) it closes the rocket hint,
		// unpauses and starts scoring, then fires if RocketPow is above 0 or opens the buy popup.
		// In how-to-play (Howtoplay 2) it fires without checking stock. Otherwise it fires with
		// stock and opens the buy popup without.
		case "rocket":
			isfire = true;
			if (PlayerPrefs.GetInt ("SecondTutorial") == 3) {
				GamePlayEventManager.SharedInstance.animRocket.SetInteger ("showfiretuto", 0);
				SharedInstance.isGamePause = false;
				GamePlayEventManager.SharedInstance.HideIndicator ();
				TutorialScript.SharedInstance.HideNotifyPowerUp ();
				CurrentRunningScore.SharedInstance.StartScore ();
				if (PlayerPrefs.GetInt ("RocketPow") > 0) {
					PlayerController.SharedInstance.playerIdle = false;
					PlayerAnimController.SharedInstance.isShooting = true;
					PlayerAnimController.SharedInstance.CupidFire ();
				} else {
					GameStates.SetCurrent_State_TO (GAME_STATE.BUYSHIELDROCKETINGAME);
				}


			} else if( PlayerPrefs.GetInt ("Howtoplay") == 2) {
				GamePlayEventManager.SharedInstance.animRocket.SetInteger ("showfiretuto", 0);
				SharedInstance.isGamePause = false;
				GamePlayEventManager.SharedInstance.HideIndicator ();
				TutorialScript.SharedInstance.HideNotifyPowerUp ();
				CurrentRunningScore.SharedInstance.StartScore ();
				PlayerController.SharedInstance.playerIdle = false;
				PlayerAnimController.SharedInstance.isShooting = true;
				PlayerAnimController.SharedInstance.CupidFire ();

			}else if (PlayerPrefs.GetInt("RocketPow") > 0)
			{
				print("Tester1223");
				PlayerController.SharedInstance.playerIdle = false;
				PlayerAnimController.SharedInstance.isShooting=true;
				PlayerAnimController.SharedInstance.CupidFire();

			} else {
				print("Tester");
				GameStates.SetCurrent_State_TO (GAME_STATE.BUYSHIELDROCKETINGAME);
			}
			break;

		// Shield button: the same three cases, using ShieldPow and UseShield.
		case "shield":
			if (PlayerPrefs.GetInt ("SecondTutorial") == 3) {
				GamePlayEventManager.SharedInstance.animShield.SetInteger("showshieldtuto", 0);

				SharedInstance.isGamePause = false;
				TutorialScript.SharedInstance.HideNotifyPowerUp ();
				GamePlayEventManager.SharedInstance.HideIndicator ();
				CurrentRunningScore.SharedInstance.StartScore ();
				if (PlayerPrefs.GetInt ("ShieldPow") > 0) {
					PlayerColiderScript.SharedInstance.UseShield();
				} else {
					GameStates.SetCurrent_State_TO (GAME_STATE.BUYSHIELDROCKETINGAME);
				}

			} else if(PlayerPrefs.GetInt ("Howtoplay") == 2) {
				GamePlayEventManager.SharedInstance.animShield.SetInteger("showshieldtuto", 0);
				SharedInstance.isGamePause = false;
				GamePlayEventManager.SharedInstance.HideIndicator ();
				TutorialScript.SharedInstance.HideNotifyPowerUp ();
				CurrentRunningScore.SharedInstance.StartScore ();
				PlayerColiderScript.SharedInstance.UseShield();
			}else if (PlayerPrefs.GetInt("ShieldPow") > 0)
			{
				PlayerColiderScript.SharedInstance.UseShield();

			} else {
				GameStates.SetCurrent_State_TO (GAME_STATE.BUYSHIELDROCKETINGAME);
			}
			break;

		// Story back button, with the same flags as Escape on the reward screen.
		case "story1back":

			if (PlayerPrefs.GetInt ("FirstTimeStory") == 0) {
				PlayerPrefs.SetInt ("StopRewardTuto", 1);
				PlayerPrefs.SetInt ("ActiveFirstUI", 2);
				PlayerPrefs.SetString ("GetReward", "false");
				PlayerPrefs.SetInt ("FirstTimeStory", 1);
				PlayerPrefs.SetInt ("hand", 2);
			}
			PlayerPrefs.SetInt ("ActiveTimer", 1);

			loadLevel ("MainMenu");
			break;

		// Rewarded ad for apples; btnnumber 0 tells gotoRewardedAgain to grant two apples.
		case "Getapple":


			btnnumber = 0;
			AdmobIntegration.SharedInstance.ShowRewarded ("rewarded");
			break;

		// Back from the in-game workshop to game over; the balance is saved to TotalAddCoine.
		case "ingameworkshopback":
                    
			Debug.Log ("Enter in Over");
			GameStates.SetCurrent_State_TO (GAME_STATE.GAMEDECISION);
			int x = totalcoins;
			PlayerPrefs.SetInt ("TotalAddCoine", x);
			break;

		// isAppleRetry 1 means the shop came from a revive, so back returns to SAVEME and restarts
		// its cooldown.
		case "ingameshopback":
                    
			if (isAppleRetry == 1) {
				GameStates.SetCurrent_State_TO (GAME_STATE.SAVEME);
				SaveCooldown.collingdown = true;
			} else {
				GameStates.SetCurrent_State_TO (GameStates.previousState);
			}

			break;


		// Shop tabs: child 2 is the coin panel and child 3 the apple panel; shopCount remembers
		// the choice for the next InAppState.
		case "btnCoin":
			shopCount = 1;
			ShopScreen.transform.GetChild (2).gameObject.transform.localScale = Vector3.one;
			ShopScreen.transform.GetChild (3).gameObject.transform.localScale = Vector3.zero;

					
			break;
		case "btnApple":
			
			shopCount = 2;
			ShopScreen.transform.GetChild (2).gameObject.transform.localScale = Vector3.zero;
			ShopScreen.transform.GetChild (3).gameObject.transform.localScale = Vector3.one;
			break;

		// Workshop tabs are children 2 to 4. IsPress decides when the screen animation replays:
		// Single Use replays only when IsPress is 0 and sets it to 1, Upgrade and Market only when
		// it is 1 and set it to 0. Opening the workshop sets 1, so Upgrade replays, Market right
		// after it does not, and Single Use replays again.
		case "btnSingleUse":
			WorkShopScreen.transform.GetChild (2).gameObject.transform.localScale = Vector3.one;
			WorkShopScreen.transform.GetChild (3).gameObject.transform.localScale = Vector3.zero;
			WorkShopScreen.transform.GetChild (4).gameObject.transform.localScale = Vector3.zero;
			btnworkPop = 1;
			inWorkshop = 1;

			if (PlayerPrefs.GetInt ("IsPress") == 0) {
				AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());
				PlayerPrefs.SetInt("IsPress",1);
			}



			break;

		case "btnUpgrade":

			WorkShopScreen.transform.GetChild (2).gameObject.transform.localScale = Vector3.zero;
			WorkShopScreen.transform.GetChild (3).gameObject.transform.localScale = Vector3.one;
			WorkShopScreen.transform.GetChild (4).gameObject.transform.localScale = Vector3.zero;
			btnworkPop = 1;
			inWorkshop = 1;

			if (PlayerPrefs.GetInt ("IsPress") == 1) {

				AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());
				PlayerPrefs.SetInt("IsPress",0);
			}

			break;
		case "btnMarket":

			WorkShopScreen.transform.GetChild (2).gameObject.transform.localScale = Vector3.zero;
			WorkShopScreen.transform.GetChild (3).gameObject.transform.localScale = Vector3.zero;
			WorkShopScreen.transform.GetChild (4).gameObject.transform.localScale = Vector3.one;
			btnworkPop = 1;
			inWorkshop = 1;

			if (PlayerPrefs.GetInt ("IsPress") == 1) {

				AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());
				PlayerPrefs.SetInt("IsPress",0);
			}




			break;


		// Settings tabs are children 1 to 3; btncount remembers the choice.
		case "Generalbtn":
			btncount = 1;
			SettingScreen.transform.GetChild (1).gameObject.transform.localScale = Vector3.one;
			SettingScreen.transform.GetChild (2).gameObject.transform.localScale = Vector3.zero;
			SettingScreen.transform.GetChild (3).gameObject.transform.localScale = Vector3.zero;

			break;
		case "btnCredit":
			btncount = 2;
			SettingScreen.transform.GetChild (1).gameObject.transform.localScale = Vector3.zero;
			SettingScreen.transform.GetChild (2).gameObject.transform.localScale = Vector3.one;
			SettingScreen.transform.GetChild (3).gameObject.transform.localScale = Vector3.zero;
			break;

		case "btnPrivacy":
			btncount = 3;
			SettingScreen.transform.GetChild (1).gameObject.transform.localScale = Vector3.zero;
			SettingScreen.transform.GetChild (2).gameObject.transform.localScale = Vector3.zero;
			SettingScreen.transform.GetChild (3).gameObject.transform.localScale = Vector3.one;
			break;
		// Menu leaderboard tabs: child 1 daily, child 2 weekly, child 3 monthly.
		case "btnweekly":
			btnleadercount = 2;
			LeaderBoardScreen.transform.GetChild (1).gameObject.transform.localScale = Vector3.zero;
			LeaderBoardScreen.transform.GetChild (2).gameObject.transform.localScale = Vector3.one;
			LeaderBoardScreen.transform.GetChild (3).gameObject.transform.localScale = Vector3.zero;
			break;
		case "btndaily":
			btnleadercount = 1;
			LeaderBoardScreen.transform.GetChild (1).gameObject.transform.localScale = Vector3.one;
			LeaderBoardScreen.transform.GetChild (2).gameObject.transform.localScale = Vector3.zero;
			LeaderBoardScreen.transform.GetChild (3).gameObject.transform.localScale = Vector3.zero;
			break;
		case "btnMonthly":
			btnleadercount = 3;
			LeaderBoardScreen.transform.GetChild (1).gameObject.transform.localScale = Vector3.zero;
			LeaderBoardScreen.transform.GetChild (2).gameObject.transform.localScale = Vector3.zero;
			LeaderBoardScreen.transform.GetChild (3).gameObject.transform.localScale = Vector3.one;
			break;

		// Game-over leaderboard tabs use GameOverScreen children 3 to 5 in the same order.
		case "ingamebtnweekly":
			btnleaderboardnumber = 2;
			GameOverScreen.transform.GetChild (3).gameObject.transform.localScale = Vector3.zero;
			GameOverScreen.transform.GetChild (4).gameObject.transform.localScale = Vector3.one;
			GameOverScreen.transform.GetChild (5).gameObject.transform.localScale = Vector3.zero;
			break;
		case "ingamebtnDaily":
			btnleaderboardnumber = 1;
			GameOverScreen.transform.GetChild (3).gameObject.transform.localScale = Vector3.one;
			GameOverScreen.transform.GetChild (4).gameObject.transform.localScale = Vector3.zero;
			GameOverScreen.transform.GetChild (5).gameObject.transform.localScale = Vector3.zero;
			break;
		case "imgamebtnMonthly":
			btnleaderboardnumber = 3;
			GameOverScreen.transform.GetChild (3).gameObject.transform.localScale = Vector3.zero;
			GameOverScreen.transform.GetChild (4).gameObject.transform.localScale = Vector3.zero;
			GameOverScreen.transform.GetChild (5).gameObject.transform.localScale = Vector3.one;
			break;

			
		// Returns from the language view: children 4 to 6 and the remembered tab are shown again,
		// and child 7, the language panel, gets pivot x 5.5, which places its rect five widths
		// left of its centred position instead of scaling it.
		case "settingbtn":
			SettingScreen.transform.GetChild (4).gameObject.transform.localScale = Vector3.one;
			SettingScreen.transform.GetChild (5).gameObject.transform.localScale = Vector3.one;
			SettingScreen.transform.GetChild (6).gameObject.transform.localScale = Vector3.one;

			if (btncount == 1) {
				SettingScreen.transform.GetChild (1).gameObject.transform.localScale = Vector3.one;
			} else if (btncount == 2) {
				SettingScreen.transform.GetChild (2).gameObject.transform.localScale = Vector3.one;
			} else if (btncount == 3) {
				SettingScreen.transform.GetChild (3).gameObject.transform.localScale = Vector3.one;
			} else {

			}
			SettingScreen.transform.GetChild(7).gameObject.GetComponent<RectTransform>().pivot=new Vector2(5.5f,0.5f);

			break;

    
            
		// Shows the language view: children 1 to 6 are scaled to zero, pivot 0.5 centres the panel
		// again and its scrollbar returns to value 1. lagfadecount 2 makes the langbtn cases use
		// the settings fade screen.
		case "languagebtn":
			lagfadecount = 2;
			for (int w = 1; w <= 6; w++) {
				SettingScreen.transform.GetChild (w).gameObject.transform.localScale = Vector3.zero;
			}
			SettingScreen.transform.GetChild (7).gameObject.GetComponent<RectTransform>().pivot=new Vector2(0.5f,0.5f);
			SettingScreen.transform.GetChild (7).GetChild(2).GetComponent<Scrollbar>().value=1;
			SettingScreen.transform.GetChild (7).GetChild(2).GetComponent<Scrollbar>().size=0.23f;
			Debug.Log ("Language Scale "+SettingScreen.transform.GetChild (7).gameObject.transform.localScale);
			break;
            

			
		// Language buttons map to ParseJSON indexes: langbtn1 is 2, langbtn2 is 3, langbtn3 is 1,
		// langbtn4 is 4, langbtn5 is 0, and from langbtn6 on the index is the button number minus
		// one, up to 21 for langbtn22. Each saves the index to LanguageNumber and reparses; modes
		// 2 and 1 show their fade screen and refresh labels, while mode 3 reparses without the
		// fade screen.
		case "langbtn1":
			if (lagfadecount == 2) {
				EventManage.SharedInstance.languageblackScreen.gameObject.SetActive (true);
				ParseJSON.instance.lag_count = 2;
				PlayerPrefs.SetInt ("LanguageNumber", ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			} else if (lagfadecount == 1) {
				EventManage.SharedInstance.languageblackScreen2.gameObject.SetActive (true);
				ParseJSON.instance.lag_count = 2;
				PlayerPrefs.SetInt ("LanguageNumber", ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			} else if (lagfadecount == 3) {
				ParseJSON.instance.lag_count = 2;
				PlayerPrefs.SetInt ("LanguageNumber", ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
			}
			break;

		case "langbtn2":
			if (lagfadecount == 2) {
				
				EventManage.SharedInstance.languageblackScreen.gameObject.SetActive (true);

				ParseJSON.instance.lag_count = 3;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 1) {
				EventManage.SharedInstance.languageblackScreen2.gameObject.SetActive (true);
				ParseJSON.instance.lag_count = 3;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 3) {
				ParseJSON.instance.lag_count = 3;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
			}
			break;

		case "langbtn3":
			if (lagfadecount == 2) {
				
				EventManage.SharedInstance.languageblackScreen.gameObject.SetActive (true);

				ParseJSON.instance.lag_count = 1;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 1) {
				EventManage.SharedInstance.languageblackScreen2.gameObject.SetActive (true);
				ParseJSON.instance.lag_count = 1;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 3) {
				ParseJSON.instance.lag_count = 1;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
			}
			break;

		case "langbtn4":
			if (lagfadecount == 2) {
				
				EventManage.SharedInstance.languageblackScreen.gameObject.SetActive (true);

				ParseJSON.instance.lag_count = 4;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 1) {
				EventManage.SharedInstance.languageblackScreen2.gameObject.SetActive (true);
				ParseJSON.instance.lag_count = 4;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 3) {
				ParseJSON.instance.lag_count = 4;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
			}
			break;

		// Index 0 is also what LanguageNumber reads before any language has been saved.
		case "langbtn5":
			if (lagfadecount == 2) {
				
				EventManage.SharedInstance.languageblackScreen.gameObject.SetActive (true);

				ParseJSON.instance.lag_count = 0;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 1) {
				EventManage.SharedInstance.languageblackScreen2.gameObject.SetActive (true);
				ParseJSON.instance.lag_count = 0;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 3) {
				ParseJSON.instance.lag_count = 0;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();

			}
			break;

		// From here on, each button's index is its number minus one.
		case "langbtn6":
			if (lagfadecount == 2) {
				
				EventManage.SharedInstance.languageblackScreen.gameObject.SetActive (true);

				ParseJSON.instance.lag_count = 5;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 1) {
				EventManage.SharedInstance.languageblackScreen2.gameObject.SetActive (true);
				ParseJSON.instance.lag_count = 5;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 3) {
				ParseJSON.instance.lag_count = 5;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
			}
			break;

		case "langbtn7":
			if (lagfadecount == 2) {
				
				EventManage.SharedInstance.languageblackScreen.gameObject.SetActive (true);

				ParseJSON.instance.lag_count = 6;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}  else if (lagfadecount == 1) {
				EventManage.SharedInstance.languageblackScreen2.gameObject.SetActive (true);
				ParseJSON.instance.lag_count = 6;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 3) {
				ParseJSON.instance.lag_count = 6;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
			}
			break;

		case "langbtn8":
			if (lagfadecount == 2) {
				
				EventManage.SharedInstance.languageblackScreen.gameObject.SetActive (true);

				ParseJSON.instance.lag_count = 7;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 1) {
				EventManage.SharedInstance.languageblackScreen2.gameObject.SetActive (true);
				ParseJSON.instance.lag_count = 7;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 3) {
				ParseJSON.instance.lag_count = 7;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
			}
			break;

		case "langbtn9":
			if (lagfadecount == 2) {
				
				EventManage.SharedInstance.languageblackScreen.gameObject.SetActive (true);

				ParseJSON.instance.lag_count = 8;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 1) {
				EventManage.SharedInstance.languageblackScreen2.gameObject.SetActive (true);
				ParseJSON.instance.lag_count = 8;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 3) {
				ParseJSON.instance.lag_count = 8;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
			}
			break;

		case "langbtn10":

			if (lagfadecount == 2) {
				
				EventManage.SharedInstance.languageblackScreen.gameObject.SetActive (true);

				ParseJSON.instance.lag_count = 9;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 1) {
				EventManage.SharedInstance.languageblackScreen2.gameObject.SetActive (true);
				ParseJSON.instance.lag_count = 9;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 3) {
				ParseJSON.instance.lag_count = 9;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
			}
			break;

		case "langbtn11":
			if (lagfadecount == 2) {
				
				EventManage.SharedInstance.languageblackScreen.gameObject.SetActive (true);

				ParseJSON.instance.lag_count = 10;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 1) {
				EventManage.SharedInstance.languageblackScreen2.gameObject.SetActive (true);
				ParseJSON.instance.lag_count = 10;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 3) {
				ParseJSON.instance.lag_count = 10;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
			}
			break;

		case "langbtn12":
			if (lagfadecount == 2) {
				
				EventManage.SharedInstance.languageblackScreen.gameObject.SetActive (true);

				ParseJSON.instance.lag_count = 11;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 1) {
				EventManage.SharedInstance.languageblackScreen2.gameObject.SetActive (true);
				ParseJSON.instance.lag_count = 11;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 3) {
				ParseJSON.instance.lag_count = 11;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
			}
			break;

		case "langbtn13":
			if (lagfadecount == 2) {
				
				EventManage.SharedInstance.languageblackScreen.gameObject.SetActive (true);

				ParseJSON.instance.lag_count = 12;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 1) {
				EventManage.SharedInstance.languageblackScreen2.gameObject.SetActive (true);
				ParseJSON.instance.lag_count = 12;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 3) {
				ParseJSON.instance.lag_count = 12;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
			}
			break;

		case "langbtn14":
			if (lagfadecount == 2) {
				
				EventManage.SharedInstance.languageblackScreen.gameObject.SetActive (true);

				ParseJSON.instance.lag_count = 13;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 1) {
				EventManage.SharedInstance.languageblackScreen2.gameObject.SetActive (true);
				ParseJSON.instance.lag_count = 13;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 3) {
				ParseJSON.instance.lag_count = 13;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
			}
			break;

		case "langbtn15":
			if (lagfadecount == 2) {
				
				EventManage.SharedInstance.languageblackScreen.gameObject.SetActive (true);

				ParseJSON.instance.lag_count = 14;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 1) {
				EventManage.SharedInstance.languageblackScreen2.gameObject.SetActive (true);
				ParseJSON.instance.lag_count = 14;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 3) {
				ParseJSON.instance.lag_count = 14;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
			}
			break;

		case "langbtn16":
			if (lagfadecount == 2) {
				
				EventManage.SharedInstance.languageblackScreen.gameObject.SetActive (true);

				ParseJSON.instance.lag_count = 15;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 1) {
				EventManage.SharedInstance.languageblackScreen2.gameObject.SetActive (true);
				ParseJSON.instance.lag_count = 15;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 3) {
				ParseJSON.instance.lag_count = 15;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
			}
			break;

		case "langbtn17":
			if (lagfadecount == 2) {
				
				EventManage.SharedInstance.languageblackScreen.gameObject.SetActive (true);

				ParseJSON.instance.lag_count = 16;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 1) {
				EventManage.SharedInstance.languageblackScreen2.gameObject.SetActive (true);
				ParseJSON.instance.lag_count = 16;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 3) {
				ParseJSON.instance.lag_count = 16;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
			}
			break;

		case "langbtn18":
			if (lagfadecount == 2) {
				
				EventManage.SharedInstance.languageblackScreen.gameObject.SetActive (true);

				ParseJSON.instance.lag_count = 17;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 1) {
				EventManage.SharedInstance.languageblackScreen2.gameObject.SetActive (true);
				ParseJSON.instance.lag_count = 17;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 3) {
				ParseJSON.instance.lag_count = 17;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}
			break;

		case "langbtn19":
			if (lagfadecount == 2) {
				
				EventManage.SharedInstance.languageblackScreen.gameObject.SetActive (true);

				ParseJSON.instance.lag_count = 18;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 1) {
				EventManage.SharedInstance.languageblackScreen2.gameObject.SetActive (true);
				ParseJSON.instance.lag_count = 18;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 3) {
				ParseJSON.instance.lag_count = 18;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
			}
			break;

		case "langbtn20":
			if (lagfadecount == 2) {
				
				EventManage.SharedInstance.languageblackScreen.gameObject.SetActive (true);

				ParseJSON.instance.lag_count = 19;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 1) {
				EventManage.SharedInstance.languageblackScreen2.gameObject.SetActive (true);
				ParseJSON.instance.lag_count = 19;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 3) {
				ParseJSON.instance.lag_count = 19;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
			}
			break;

		case "langbtn21":
			if (lagfadecount == 2) {
				
				EventManage.SharedInstance.languageblackScreen.gameObject.SetActive (true);

				ParseJSON.instance.lag_count = 20;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 1) {
				EventManage.SharedInstance.languageblackScreen2.gameObject.SetActive (true);
				ParseJSON.instance.lag_count = 20;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 3) {
				ParseJSON.instance.lag_count = 20;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}
			break;

		case "langbtn22":
			if (lagfadecount == 2) {

				EventManage.SharedInstance.languageblackScreen.gameObject.SetActive (true);

				ParseJSON.instance.lag_count = 21;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 1) {
				EventManage.SharedInstance.languageblackScreen2.gameObject.SetActive (true);
				ParseJSON.instance.lag_count = 21;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
			}else if (lagfadecount == 3) {
				ParseJSON.instance.lag_count = 21;
				PlayerPrefs.SetInt("LanguageNumber",ParseJSON.instance.lag_count);
				ParseJSON.instance.ParseJSONData ();


			}
			break;

		// Confirms the language. btn_lag_count and btn_img_count are synced from the saved
		// preferences. On the first confirmation (OneTime 0) inside the LANGUAGE state, onboarding
		// flags are written, sectuto becomes 1 and the first tutorial loads; with OneTime 0
		// outside that state it returns to MAIN_MENU. Once OneTime is 1, only the sync happens.
		case "btnok":
			btn_lag_count = PlayerPrefs.GetInt("LanguageNumber");
			PlayerPrefs.SetInt("LanguageNumber",btn_lag_count);
			btn_img_count = PlayerPrefs.GetInt("ButtonId");
            if (PlayerPrefs.GetInt("OneTime") == 0)
            {
                if (GameStates.currentState == GAME_STATE.LANGUAGE)
                {
                    Debug.Log("Enter in ok"+PlayerPrefs.GetInt("OneTime"));
                    PlayerPrefs.SetInt("ActiveFirstUI", 1);
                    PlayerPrefs.SetInt("sectuto", 1);
                    PlayerPrefs.SetInt("OnlyOnce", 1);
                    PlayerPrefs.SetString("GetReward", "true");
                    PlayerPrefs.SetInt("FStory", 1);
                    PlayerPrefs.SetInt("OneTime", 1);
                    loadLevel("InGame");

                }
                else
                {
                    GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);

                }
            }
			break;

		// In-game confirmation: syncs the language values, lets InstantiateStrip apply them and
		// resumes.
		case "ingamebtnok":

			btn_lag_count = PlayerPrefs.GetInt("LanguageNumber");
			PlayerPrefs.SetInt("LanguageNumber",btn_lag_count);
			btn_img_count = PlayerPrefs.GetInt("ButtonId");
			InstantiateStrip.SharedInstance.IngameLocal ();
			GameStates.SetCurrent_State_TO (GAME_STATE.RESUME);
			break;

		// Apple-to-coin trades: 5 apples buy 100 coins, 10 buy 300, 20 buy 600. With 12 apples the
		// five-apple trade leaves 7 apples and 100 more coins; with 4 the shop opens. The workshop
		// coin label is written directly, since updateCoins refreshes labels only in the menu or
		// the in-game shop.
		case "btnfiveapple":
			if (TotalApple >= 5) {
				
				updateCoins (100);
				workshopcointxt.text = "" + totalcoins;
				UpdateApples (-5);
			} else {
				GameStates.SetCurrent_State_TO (GAME_STATE.SHOP);
			}
			break;

		case "btntenapple":
			if (TotalApple >= 10) {
				updateCoins (300);
				workshopcointxt.text = "" + totalcoins;
				UpdateApples (-10);
			} else {
				GameStates.SetCurrent_State_TO (GAME_STATE.SHOP);
			}
			break;

		case "btntwentyapple":
			if (TotalApple >= 20) {
				updateCoins (600);
				workshopcointxt.text = "" + totalcoins;
				UpdateApples (-20);
			} else {
				GameStates.SetCurrent_State_TO (GAME_STATE.SHOP);
			}
			break;

		case "achivement":
			GooglePlayIntegration.SharedInstance.showAchievements();
			break;

		// Rewarded ad for 50 coins (btnnumber 1).
		case "btnWatchadd":
			btnnumber = 1;
			AdmobIntegration.SharedInstance.ShowRewarded ("rewarded");
			break;
		// Coin pack purchases, each with its own product identifier; the grant happens outside
		// this switch.
		case "btnlargepack":
			InAppIntegration.SharedInstance.purchaseProduct ("com.quadarex.1000coins");
			break;
		case "btnmegapack1":
			InAppIntegration.SharedInstance.purchaseProduct ("com.quadarex.10000coins");
			break;
		case "btnmegapack2":
			InAppIntegration.SharedInstance.purchaseProduct ("com.quadarex.100000coins");
			break;

		// Rewarded ad for one apple (btnnumber 2).
		case "appbtnWatchadd":
			btnnumber = 2;
			AdmobIntegration.SharedInstance.ShowRewarded ("rewarded");
			break;
		// Apple pack purchases, handled like the coin packs.
		case "appbtnlargepack":
			InAppIntegration.SharedInstance.purchaseProduct ("com.quadarex.100apples");
			break;
		case "appbtnmegapack1":
			InAppIntegration.SharedInstance.purchaseProduct ("com.quadarex.500apples");
			break;
		case "appbtnmegapack2":
			InAppIntegration.SharedInstance.purchaseProduct ("com.quadarex.1000apples");
			break;

		case "starterpackbtn":
			InAppIntegration.SharedInstance.purchaseProduct ("com.quadarex.starterpack");
			break;

		case "doubleuppackbtn":
			InAppIntegration.SharedInstance.purchaseProduct ("com.quadarex.doubleuppack");
			break;

		// Dismisses the rate prompt.
		case "btnlater":

			GameStates.SetCurrent_State_TO (GAME_STATE.MAIN_MENU);

			break;

		// Opens the game's store page.
		case "btnrate":

			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.quadarex.up");

			break;

		// Same as rewardbutton, from the hint hand.
		case "btnhand":


			if (PlayerPrefs.GetInt ("FirstTimeStory") == 1) {
				
				PlayerPrefs.SetInt ("MiniTutorial", 2);
			} else {
				
				PlayerPrefs.SetInt ("MiniTutorial", 0);
				PlayerPrefs.DeleteKey ("tutorial");
				PlayerPrefs.SetInt ("sectuto", 3);
				EventManage.SharedInstance.Buttons [5].interactable = false;
			}
			loadStory ("Story1");
			break;

		// Social invite and high-score share through FacebookIntegration.
		case "facebookinvite":
			FacebookIntegration.SharedInstance.sendAppRequests ();
			break;

		case "fbshare":
			FacebookIntegration.SharedInstance.shareHighScore();
			break;

		case "btnminiexit":

			GameStates.SetCurrent_State_TO (GAME_STATE.MINIEXIT);

			break;
		}
	}
	/// <summary>
	/// Binds labels by lower-cased name substring. Unlike assignInstanceToObject, every check is an
	/// independent if, so one name can bind several fields: a name containing mission1text also
	/// contains mission1 and binds both. GetComponent returns null when the object lacks the
	/// component, leaving that field null.
	/// </summary>
	public void assignTextInstanceToObject(string objectname, GameObject assignedObject) {

		objectname = objectname.ToLower();

		if (objectname.Contains("buytext1")) {
			buyText1 = assignedObject.GetComponent<Text> ();

		}

		if (objectname.Contains("totalcoinrocketbuy")) {
			totalcoinRocketBuy = assignedObject.GetComponent<Text> ();

		}

        if (objectname.Contains("powerupno1text"))
        {
            powerupno1text = assignedObject.GetComponent<Text>();

        }
		if (objectname.Contains("txtget")) {
			txtget = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains("powerupno2text"))
        {
            powerupno2text = assignedObject.GetComponent<Text>();
        }
        if (objectname.Contains ("powerupcoin1text")) {
			powerupcoin1text = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("powerupcoin2text")) {
			powerupcoin2text = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("scorenumtext")) {
			scorenumtext = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("magtimervalue")) {
			magTimervalue = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("shieldtimervalue")) {
			shieldTimervalue = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("rockettimervalue")) {
			rocketTimervalue = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("mission1text")) {
			mission1text = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("mission2text")) {
			mission2text = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("mission3text")) {
			mission3text = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("scoretext")) {
			scoretext = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("pausescoretext")) {
			pausescoretext = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("mission1")) {
			mission1 = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("mission2")) {
			mission2 = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("mission3")) {
			mission3 = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtapple")) {
			txtapple = assignedObject.GetComponent<Text> ();
		}

		if (objectname.Contains ("appletxt")) {
			appletxt = assignedObject.GetComponent<Text> ();
		}

		if (objectname.Contains ("coinetxt")) {
			coinetxt = assignedObject.GetComponent<Text> ();
		}
        if (objectname.Contains("shoptotalcointxt"))
        {
            shoptotalcointxt = assignedObject.GetComponent<Text>();
        }
        if (objectname.Contains ("countapple")) {
			countapple = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("workshopcointxt")) {
			workshopcointxt = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("missiontotalcointxt")) {
			missiontotalcointxt = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("mainleadercointxt")) {
			mainleadercointxt = assignedObject.GetComponent<Text> ();
		}
		// This label starts with fixed placeholder text, replaced by ParseJSON.instance.PauseScore
		// in waitTimePause.
		if (objectname.Contains ("txtingamesore2")) {
			txtingamesore2 = assignedObject.GetComponent<Text> ();
			txtingamesore2.text = "Enter ib paus";
		}
		if (objectname.Contains ("pmission1text")) {
			pmission1text = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("pmission2text")) {
			pmission2text = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("pmission3text")) {
			pmission3text = assignedObject.GetComponent<Text> ();
		}
		// Binding this label also sets IsPress to 1, the workshop animation state the tab events
		// read; endmissioncointxt and ingameshopappletxt do the same.
		if (objectname.Contains ("gameoverscoretxt")) {
			
			gameoverscoretxt = assignedObject.GetComponent<Text> ();
			PlayerPrefs.SetInt ("IsPress", 1);
		}
		if (objectname.Contains ("missionscoretxt")) {
			missionscoretxt = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtendmishighscore")) {
			txtendmishighscore = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("endmissioncointxt")) {
			endmissioncointxt = assignedObject.GetComponent<Text> ();
			PlayerPrefs.SetInt ("IsPress", 1);
		}
		if (objectname.Contains ("emission1text")) {
			emission1text = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("emission2text")) {
			emission2text = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("emission3text")) {
			emission3text = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("onsavecointxt")) {
			onsavecointxt = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("currentscoretxt")) {
			currentscoretxt = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("currentcointxt")) {
			currentcointxt = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("overtotalcointxt")) {
			overtotalcointxt = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("ingameworkshopcointxt")) {
			ingameworkshopcointxt = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("ingameshopappletxt")) {

			PlayerPrefs.SetInt ("IsPress", 1);
			ingameshopappletxt = assignedObject.GetComponent<Text> ();
		}

		if (objectname.Contains ("ingameshopcointxt")) {
			ingameshopcointxt = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("shopappletxt")) {
			shopappletxt = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtcoins")) {
			txtcoins = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("weapontxt")) {
			weapontxt = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("exityes")) {
			exityes = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtno")) {
			txtno = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("speed")) {
			speed = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("exitmsg")) {
			exitmsg = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtwatchad")) {
			txtwatchad = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("btnworktxt")) {
			btnworktxt = assignedObject.GetComponent<Text> ();
		}

		if (objectname.Contains ("btnmissiontxt")) {
			btnmissiontxt = assignedObject.GetComponent<Text> ();
		}


		if (objectname.Contains ("highscoretxt")) {
			highscoretxt = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtbuycharacter")) {
			txtbuycharacter = assignedObject.GetComponent<Text> ();
		}

		if (objectname.Contains ("txtmusic")) {
			txtmusic = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txthelp")) {
			txthelp = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtfx")) {
			txtfx = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtgen")) {
			txtgen = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtcre")) {
			txtcre = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtprivacy")) {
			txtprivacy = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtok")) {
			txtok = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtsetting")) {
			txtsetting = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtlanguage")) {
			txtlanguage = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("workshoptext")) {
			workshoptext = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("rockettxt1")) {
			rockettxt1 = assignedObject.GetComponent<Text> ();

		}
		if (objectname.Contains ("rockettxt")) {
			rockettxt = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("rocketdiscription1")) {
			rocketdiscription1 = assignedObject.GetComponent<Text> ();

		}
		if (objectname.Contains ("rocketdiscription")) {
			rocketdiscription = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("shieldtxt")) {
			shieldtxt = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("mainshieldtxt")) {
			mainshieldtxt = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("shilddiscription1")) {
			shilddiscription1 = assignedObject.GetComponent<Text> ();

		}
		if (objectname.Contains ("shilddiscription")) {
			shilddiscription = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("magnettext")) {
			magnettext = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("magnetdiscription")) {
			magnetdiscription = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("timertxt")) {
			timertxt = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("timerdiscription")) {
			timerdiscription = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtsingleuse")) {
			txtsingleuse = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtupgrade")) {
			txtupgrade = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtstarterpack")) {
			txtstarterpack = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtdoubleup")) {
			txtdoubleup = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtwatchad")) {
			txtwatchad = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("textlargepackadd")) {
			textlargepackadd = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("textmegapackadd")) {
			textmegapackadd = assignedObject.GetComponent<Text> ();
		}

		if (objectname.Contains ("textmega2packadd")) {
			textmega2packadd = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtpopcoin")) {
			txtpopcoin = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtpopapple")) {
			txtpopapple = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("appletextwatchadd")) {
			appletextwatchadd = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("appletextlargepackadd")) {
			appletextlargepackadd = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("appletextmegapackadd")) {
			appletextmegapackadd = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("appletextmega2packadd")) {
			appletextmega2packadd = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("leaderboardtxt")) {
			leaderboardtxt = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtweekly")) {
			txtweekly = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtdaily")) {
			txtdaily = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtmonthly")) {
			txtmonthly = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtsave")) {
			txtsave = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("endscore")) {
			endscore = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtheader")) {
			txtheader = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtingameweekly")) {
			txtingameweekly = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtingamedaily")) {
			txtingamedaily = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtingamemonthly")) {
			txtingamemonthly = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtgameovermenu")) {
			txtgameovermenu = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtgameoverwork")) {
			txtgameoverwork = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("ingamecointxtwatchad")) {
			ingamecointxtwatchad = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("ingmcointxtlarpack")) {
			ingmcointxtlarpack = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("ingmcoinmegapack")) {
			ingmcoinmegapack = assignedObject.GetComponent<Text> ();
		}

		if (objectname.Contains ("ingmcointxtultrapack")) {
			ingmcointxtultrapack = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtingamebtncoin")) {
			txtingamebtncoin = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtingamebtnappl")) {
			txtingamebtnappl = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("ingmapptxtwatchad")) {
			ingmapptxtwatchad = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("ingmapptxtlargpack")) {
			ingmapptxtlargpack = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("ingmapptxtmegapack")) {
			ingmapptxtmegapack = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("ingmapptxtultrapack")) {
			ingmapptxtultrapack = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtbtncointry")) {
			txtbtncointry = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtbtnappletry")) {
			txtbtnappletry = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("missionhedtext")) {
			missionhedtext = assignedObject.GetComponent<Text> ();
		}

		if (objectname.Contains ("txtshop")) {
			txtshop = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("pausetext")) {
			pausetext = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtmarket")) {
			txtmarket = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("upgradeshieldtxt")) {
			upgradeshieldtxt = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtbuycoinfirst")) {
			txtbuycoinfirst = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtbuycoinsec")) {
			txtbuycoinsec = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtbuycointhird")) {
			txtbuycointhird = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtappleretryinfo")) {
			txtappleretryinfo = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtcoinretryinfo")) {
			txtcoinretryinfo = assignedObject.GetComponent<Text> ();
		}

		if (objectname.Contains ("ingameshieldtxt1")) {
			ingameshieldtxt1 = assignedObject.GetComponent<Text> ();

		}

		if (objectname.Contains ("ingameshieldtxt")) {
			ingameshieldtxt = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("ingameshieldtxt")) {
			ingameshieldtxt = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtpressboththumbtoescapedragon")) {
			txtpressboththumbtoescapedragon = assignedObject.GetComponent<TextMesh> ();
		}
		if (objectname.Contains ("txtrightthumbtogoleftfirst")) {
			txtrightthumbtogoleftfirst = assignedObject.GetComponent<TextMesh> ();
		}
		if (objectname.Contains ("txtleftthumbtogorightfirst")) {
			txtleftthumbtogorightfirst = assignedObject.GetComponent<TextMesh> ();
		}
		if (objectname.Contains ("txtplayandescape")) {
			txtplayandescape = assignedObject.GetComponent<TextMesh> ();
		}
		if (objectname.Contains ("txtleftthumbtogoright2")) {
			txtleftthumbtogoright2 = assignedObject.GetComponent<TextMesh> ();
		}
		if (objectname.Contains ("pressbothgohigh")) {
			pressbothgohigh = assignedObject.GetComponent<TextMesh> ();
		}
		if (objectname.Contains ("txtrightthumbtogoleft2")) {
			txtrightthumbtogoleft2 = assignedObject.GetComponent<TextMesh> ();
		}
		if (objectname.Contains ("txtclickrocket")) {
			txtclickrocket = assignedObject.GetComponent<TextMesh> ();
		}

		if (objectname.Contains ("txtclickshield")) {
			txtclickshield = assignedObject.GetComponent<TextMesh> ();
		}
		if (objectname.Contains ("txtprivatepolicy")) {
			txtprivatepolicy = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtpressleft")) {
			txtpressleft = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtpressright")) {
			txtpressright = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtkeeppressleft")) {
			txtkeeppressleft = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtkeeppressright")) {
			txtkeeppressright = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtreleaseleft")) {
			txtreleaseleft = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtreleaseright")) {
			txtreleaseright = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtbothpress")) {
			txtbothpress = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtbothrelease")) {
			txtbothrelease = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtkeepbothpres")) {
			txtkeepbothpres = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtoks")) {
			txtoks = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtokingame")) {
			txtokingame = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("txtlanguagesetting")) {
			txtlanguagesetting = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("powerupno1textingame1")) {
			powerupno1textingame1 = assignedObject.GetComponent<Text> ();

		}
		if (objectname.Contains ("powerupno1textingame")) {
			powerupno1textingame = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("powerupno2textingame1")) {
			powerupno2textingame1 = assignedObject.GetComponent<Text> ();

		}
		if (objectname.Contains ("powerupno2textingame")) {
			powerupno2textingame = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("mission1left")) {
			mission1left = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("mission2left")) {
			mission2left = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("mission3left")) {
			mission3left = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("ratemsg")) {
			ratemsg = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("inversetext")) {
			inversetext = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("ratetxtdisc")) {
			ratetxtdisc = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("latertxt")) {
			latertxt = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("btnratetxt")) {
			btnratetxt = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("minidisc")) {
			minidisc = assignedObject.GetComponent<Text> ();
		}
		if (objectname.Contains ("exittxt")) {
			exittxt = assignedObject.GetComponent<Text> ();
		}
	}

	/// <summary>
	/// Prepares a new run: difficulty 1, strip counters 0, player neither out nor zoomed, revive
	/// prices back to 200 coins and 1 apple, then the player and strip speed reset. Callers run it
	/// right after loadLevel in the same frame, so it acts on the objects of the scene being left
	/// and on static values that carry over.
	/// </summary>
	void resetValue()
	{
		InstantiateStrip.SharedInstance.difficulty=1;
		InstantiateStrip.strips_Count = 0;
		InstantiateStrip.count = 0;
		CenterPlayer.isOut=false;
		GameConstant.RetryCoin=200;
		GameConstant.RetryApple=1;
		CenterPlayer.isZoom=false;
		CenterPlayer.SharedInstance.OnRetryStart();
		SpeedManager.SharedInstance.StripSpeed();


	}

	/// <summary>
	/// WORKSHOP handler. In InGame the screen comes from PREFABS/workshop, whose first child is the
	/// panel, and WaitWorkShop fills its text on a later frame; in the menu the screen is already
	/// bound and only the animation runs. IsPress 1 sets the tab animation state that btnUpgrade
	/// and btnMarket expect.
	/// </summary>
	void WorkShop()
	{
		if (!callonce) {
			setAllScreenDisable ();
			callonce = true;
			inWorkshop = 2;
			btnworkPop = 1;

			PlayerPrefs.SetInt ("IsPress", 1);

			if(SceneManager.GetActiveScene().name == "InGame"){
				if (WorkShopScreen == null) {
					
					GameObject temp = Instantiate (Resources.Load ("PREFABS/workshop") as GameObject);
					WorkShopScreen = temp.transform.GetChild(0).gameObject;
				}
				WorkShopScreen.transform.localScale = Vector3.one;
				StartCoroutine("WaitWorkShop");
			}else{
				WorkShopScreen.transform.localScale = Vector3.one;
				AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());

			}

        } 
	}
	/// <summary>
	/// BUYSHIELDROCKETINGAME handler: pauses and stops scoring, then shows the buy popup,
	/// instantiated from PREFABS/buypopup in InGame when missing, and fills it on a later frame.
	/// </summary>
	void buyrocketshield()
	{
		if (!callonce) {
			setAllScreenDisable ();
			callonce = true;
			isGamePause = true;
			CurrentRunningScore.SharedInstance.StopScore ();

			if (SceneManager.GetActiveScene().name == "InGame") {
				if (BuyShiledRocket == null) {

					GameObject temp = Instantiate (Resources.Load ("PREFABS/buypopup") as GameObject);
					BuyShiledRocket = temp.transform.GetChild (0).gameObject;
				}
				BuyShiledRocket.transform.localScale = Vector3.one;
			
				StartCoroutine ("WaitWorkShopbuypopup");
			} else {
				BuyShiledRocket.transform.localScale = Vector3.one;
				AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());

			}

		} 
	}

	/// <summary>
	/// Runs a frame or more after the popup appears, so the labels it writes must be bound by then.
	/// It shows the balance, the localized names and the RocketPow and ShieldPow stock.
	/// </summary>
	IEnumerator WaitWorkShopbuypopup()
	{
		
		yield return new WaitForSeconds (0.002f);


		AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());


		totalcoinRocketBuy.text =""+totalcoins;
		ingameshieldtxt1.text = ParseJSON.instance.Shield;
		shilddiscription1.text = ParseJSON.instance.ShieldDisc;
		rockettxt1.text = ParseJSON.instance.Rocket;
		rocketdiscription1.text = ParseJSON.instance.RocketDisc;
		powerupno1textingame1.text =  "" + PlayerPrefs.GetInt ("RocketPow");
		powerupno2textingame1.text =  "" + PlayerPrefs.GetInt ("ShieldPow");
		buyText1.text = ParseJSON.instance.Buy;

		StopCoroutine ("WaitWorkShopbuypopup");
	}



	/// <summary>
	/// Fills the in-game workshop. The coin label shows the run's TotalCoin the first time
	/// (InWorkShowScore 0) and totalcoins afterwards.
	/// </summary>
	IEnumerator WaitWorkShop()
	{
		yield return new WaitForSeconds (0.002f);


		AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());
		WorkShopScript.SharedInstance.UpdateText ();
		if (PlayerPrefs.GetInt ("InWorkShowScore") == 0) {
			ingameworkshopcointxt.text = "" + PlayerPrefs.GetInt ("TotalCoin");
			PlayerPrefs.SetInt ("InWorkShowScore",1);
		} else {
			ingameworkshopcointxt.text = "" + totalcoins;
		}
		powerupno1textingame.text = "" + PlayerPrefs.GetInt ("RocketPow");
		powerupno2textingame.text =  "" + PlayerPrefs.GetInt ("ShieldPow");
		workshopcointxt.text = "" + totalcoins;
		workshoptext.text = ParseJSON.instance.Workshop;
		txtsingleuse.text = ParseJSON.instance.SingleUse;
		txtupgrade.text = ParseJSON.instance.Upgrade;
		magnettext.text = ParseJSON.instance.CoinMagnet;
		timertxt.text = ParseJSON.instance.TimerSlower;
		txtmarket.text = ParseJSON.instance.Market;
		ingameshieldtxt.text = ParseJSON.instance.Shield;
		shilddiscription.text = ParseJSON.instance.ShieldDisc;
		upgradeshieldtxt.text = ParseJSON.instance.Shield;
		txtbuycoinfirst.text = ParseJSON.instance.BuyCoinsfirst;
		txtbuycoinsec.text = ParseJSON.instance.BuyCoinssec;
		txtbuycointhird.text = ParseJSON.instance.BuyCoinsthird;
		txtstarterpack.text = ParseJSON.instance.StaterPack;
		txtdoubleup.text = ParseJSON.instance.DoublePack;
		rockettxt.text = ParseJSON.instance.Rocket;
		rocketdiscription.text = ParseJSON.instance.RocketDisc;

		StopCoroutine ("WaitWorkShop");
	}
	/// <summary>
	/// Rebuilds the daily list under LeaderboardObj: old rows are destroyed and one row per entry
	/// of allplayersDaily is added, 74 units apart starting from y 36, so rows sit at -38, -112,
	/// -186. SetParent with worldPositionStays false keeps (224, y, 0) as the local position. An
	/// empty list leaves no rows.
	/// </summary>
	public void assignLeaderboardtoUI()
	{

		// Skipped entirely when no LeaderboardObj instance exists.
		if (LeaderboardObj.SharedInstance) {

			int yPosition = 36;
			int counter = LeaderboardObj.SharedInstance.transform.childCount;			
			for (int i = counter - 1; i >= 0; i--) {
				Destroy(LeaderboardObj.SharedInstance.transform.transform.GetChild (i).gameObject);
			}

			if (GooglePlayIntegration.SharedInstance.allplayersDaily.Count > 0)
			{
				for (int i = 0; i < GooglePlayIntegration.SharedInstance.allplayersDaily.Count; i++)
				{
					yPosition -= 74;
					GameObject player = Instantiate(playerLeaderboardObject, new Vector3(224, yPosition, 0), Quaternion.identity) as GameObject;
					player.transform.SetParent(LeaderboardObj.SharedInstance.transform, false);
					player.transform.localScale = Vector3.one;
					// Rows are matched to the signed-in player by name equality, so every row with
					// that name is tinted.
					if (GooglePlayIntegration.SharedInstance.allplayersDaily[i].playername == GooglePlayIntegration.SharedInstance.username)
					{
						player.GetComponent<Image>().color = Color.green;
					}
					player.transform.GetChild(1).GetComponent<Text>().text = GooglePlayIntegration.SharedInstance.allplayersDaily[i].playername;
					player.transform.GetChild(2).GetComponent<Text>().text = GooglePlayIntegration.SharedInstance.allplayersDaily[i].playerscore;
					player.transform.GetChild(3).GetComponent<Text>().text = GooglePlayIntegration.SharedInstance.allplayersDaily[i].rank;
					if(GooglePlayIntegration.SharedInstance.allplayersDaily[i].playerImage != null)
					{
						// The avatar sprite covers the whole texture with its pivot at the centre
						// and 100 pixels per unit; rows without an image keep the prefab's sprite.
						Sprite sprite = Sprite.Create( GooglePlayIntegration.SharedInstance.allplayersDaily[i].playerImage, new Rect(0,0,GooglePlayIntegration.SharedInstance.allplayersDaily[i].playerImage.width,GooglePlayIntegration.SharedInstance.allplayersDaily[i].playerImage.height),new Vector2(0.5f, 0.5f), 100);
						player.transform.GetChild(0).GetComponent<Image>().sprite = sprite;
					}
				}
			}
		}
	}
	/// <summary>
	/// Weekly copy of the daily list, filling LeaderboardObj1 from allplayersWeekly.
	/// </summary>
	public void assignLeaderboardtoUIWeekly()
	{

		if (LeaderboardObj1.SharedInstance) {

			int yPosition = 36;
			int counter = LeaderboardObj1.SharedInstance.transform.childCount;			
			for (int i = counter - 1; i >= 0; i--) {
				Destroy(LeaderboardObj1.SharedInstance.transform.transform.GetChild (i).gameObject);
			}

			if (GooglePlayIntegration.SharedInstance.allplayersWeekly.Count > 0)
			{
				for (int i = 0; i < GooglePlayIntegration.SharedInstance.allplayersWeekly.Count; i++)
				{
					yPosition -= 74;
					GameObject player = Instantiate(playerLeaderboardObject, new Vector3(224, yPosition, 0), Quaternion.identity) as GameObject;
					player.transform.SetParent(LeaderboardObj1.SharedInstance.transform, false);
					player.transform.localScale = Vector3.one;
					if (GooglePlayIntegration.SharedInstance.allplayersWeekly[i].playername == GooglePlayIntegration.SharedInstance.username)
					{
						player.GetComponent<Image>().color = Color.green;
					}
					player.transform.GetChild(1).GetComponent<Text>().text = GooglePlayIntegration.SharedInstance.allplayersWeekly[i].playername;
					player.transform.GetChild(2).GetComponent<Text>().text = GooglePlayIntegration.SharedInstance.allplayersWeekly[i].playerscore;
					player.transform.GetChild(3).GetComponent<Text>().text = GooglePlayIntegration.SharedInstance.allplayersWeekly[i].rank;
					if(GooglePlayIntegration.SharedInstance.allplayersWeekly[i].playerImage != null)
					{
						Sprite sprite = Sprite.Create( GooglePlayIntegration.SharedInstance.allplayersWeekly[i].playerImage, new Rect(0,0,GooglePlayIntegration.SharedInstance.allplayersWeekly[i].playerImage.width,GooglePlayIntegration.SharedInstance.allplayersWeekly[i].playerImage.height),new Vector2(0.5f, 0.5f), 100);
						player.transform.GetChild(0).GetComponent<Image>().sprite = sprite;
					}
				}
			}
		}
	}
	/// <summary>
	/// All-time copy of assignLeaderboardtoUI, filling LeaderboardObj2 from allplayersAllTime.
	/// </summary>
	public void assignLeaderboardtoUIAllTime()
	{

		// Skipped entirely when no LeaderboardObj2 instance exists.
		if (LeaderboardObj2.SharedInstance) {

			int yPosition = 36;
			int counter = LeaderboardObj2.SharedInstance.transform.childCount;			
			for (int i = counter - 1; i >= 0; i--) {
				Destroy(LeaderboardObj2.SharedInstance.transform.transform.GetChild (i).gameObject);
			}

			if (GooglePlayIntegration.SharedInstance.allplayersAllTime.Count > 0)
			{
				for (int i = 0; i < GooglePlayIntegration.SharedInstance.allplayersAllTime.Count; i++)
				{
					yPosition -= 74;
					GameObject player = Instantiate(playerLeaderboardObject, new Vector3(224, yPosition, 0), Quaternion.identity) as GameObject;
					player.transform.SetParent(LeaderboardObj2.SharedInstance.transform, false);
					player.transform.localScale = Vector3.one;
					if (GooglePlayIntegration.SharedInstance.allplayersAllTime[i].playername == GooglePlayIntegration.SharedInstance.username)
					{
						player.GetComponent<Image>().color = Color.green;
					}
					player.transform.GetChild(1).GetComponent<Text>().text = GooglePlayIntegration.SharedInstance.allplayersAllTime[i].playername;
					player.transform.GetChild(2).GetComponent<Text>().text = GooglePlayIntegration.SharedInstance.allplayersAllTime[i].playerscore;
					player.transform.GetChild(3).GetComponent<Text>().text = GooglePlayIntegration.SharedInstance.allplayersAllTime[i].rank;
					if(GooglePlayIntegration.SharedInstance.allplayersAllTime[i].playerImage != null)
					{
						Sprite sprite = Sprite.Create( GooglePlayIntegration.SharedInstance.allplayersAllTime[i].playerImage, new Rect(0,0,GooglePlayIntegration.SharedInstance.allplayersAllTime[i].playerImage.width,GooglePlayIntegration.SharedInstance.allplayersAllTime[i].playerImage.height),new Vector2(0.5f, 0.5f), 100);
						player.transform.GetChild(0).GetComponent<Image>().sprite = sprite;
					}
				}
			}
		}
	}


	/// <summary>
	/// MISSION handler: shows the bound mission screen and has MissionAll fill the texts, check
	/// completion and update the remaining missions before animating.
	/// </summary>
	void Mission()
	{
		if (!callonce) {
			setAllScreenDisable ();
			callonce = true;
			MissionScreen.transform.localScale = Vector3.one;
			MissionAll.SharedInstance.assingtext ();
			MissionAll.SharedInstance.checkforallmissionComplete ();
			MissionAll.SharedInstance.UpdateLeftMission ();
			AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());
		}
	}

	/// <summary>
	/// REWARD handler for the bound reward screen.
	/// </summary>
	void Reward()
	{
		if (!callonce) {
			setAllScreenDisable ();
			callonce = true;
			RewardScreen.transform.localScale = Vector3.one;
			AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());
		}
	}

	/// <summary>
	/// SAVEME handler: the revive popup, instantiated from PREFABS/SaveMe when missing; WaitSaveMe
	/// finishes the setup on a later frame.
	/// </summary>
	void SaveMe()
	{
		if (!callonce) {
			setAllScreenDisable ();
			callonce = true;
			isingame = true;
			if (SaveMeScreen == null) {
				
				GameObject temp =  Instantiate (Resources.Load ("PREFABS/SaveMe") as GameObject);
				SaveMeScreen = temp.transform.GetChild(0).gameObject;
			}
			SaveMeScreen.transform.localScale = Vector3.one;
			StartCoroutine("WaitSaveMe");

		}
	}

	/// <summary>
	/// Shows the run's coins, the apples and the retry prices, then starts a 5 second SaveCooldown
	/// from an empty fill, keeps the game paused and re-enables the dragon's collider when a dragon
	/// exists.
	/// </summary>
	IEnumerator WaitSaveMe()                                            
	{	
		yield return new WaitForSeconds (0.009f);


		AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());
		onsavecointxt.text = "" + PlayerPrefs.GetInt("TotalCoin");
		countapple.text = ""+ TotalApple;
		GameConstant.SharedInstance.ShowRetryPrice ();
        txtsave.text = ParseJSON.instance.Saveme;




		SaveCooldown.SharedInstance.image.fillAmount = 0f;
		SaveCooldown.t = 5;
		SaveCooldown.collingdown = true;


		isGamePause = true;
		if (DragonCollision.SharedInstance.objDragon != null) {
			DragonCollision.SharedInstance.objDragon.GetComponent<BoxCollider2D>().enabled = true;
		}
		StopCoroutine ("WaitSaveMe");
	}
	/// <summary>
	/// Tutorial counterpart of resetValue: it resets Tutorialdifficulty and the strip counters and
	/// leaves the retry prices as they are.
	/// </summary>
	void ResetTutorial()
	{
		InstantiateStrip.SharedInstance.Tutorialdifficulty=1;
		InstantiateStrip.strips_Count = 0;
		InstantiateStrip.count = 0;
		CenterPlayer.isOut=false;
		SpeedManager.SharedInstance.StripSpeed();

	}

	/// <summary>
	/// LEADERBOARD handler: each of the three lists is built only when its container has no rows,
	/// so later visits reuse the rows; the scrollbar returns to value 1.
	/// </summary>
	void LeaderBoard()
	{
		if (!callonce) {
			setAllScreenDisable ();
			callonce = true;
			LeaderBoardScreen.transform.localScale = Vector3.one;
			AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());

			if(LeaderboardObj.SharedInstance.transform.childCount<=0)
			{
				assignLeaderboardtoUI ();
			}

			if(LeaderboardObj1.SharedInstance.transform.childCount<=0)
			{
				assignLeaderboardtoUIWeekly ();
			}

			if(LeaderboardObj2.SharedInstance.transform.childCount<=0)
			{
				assignLeaderboardtoUIAllTime ();
			}
			LeaderBoardScreen.transform.GetChild (1).GetChild (1).GetComponent<Scrollbar> ().value = 1;
		}
	}

	/// <summary>
	/// ENDMISSION handler, instantiating PREFABS/Endmission when missing.
	/// </summary>
	void EndMission()
	{
		if (!callonce) {

			setAllScreenDisable ();
			callonce = true;
			if (OverMissionScreen == null) {
				GameObject temp = Instantiate (Resources.Load ("PREFABS/Endmission") as GameObject);

				OverMissionScreen = temp.transform.GetChild (0).gameObject;
			}
			OverMissionScreen.transform.localScale = Vector3.one;
			StartCoroutine ("WaitEndMission");
		}
	}
	/// <summary>
	/// Shows FinalHighScore and refreshes the missions a frame or more after the screen appears.
	/// </summary>
	IEnumerator WaitEndMission()
	{
		yield return new WaitForSeconds (0.0002f);
		missionscoretxt.text = "" + PlayerPrefs.GetInt ("FinalHighScore");
        txtendmishighscore.text = ParseJSON.instance.MissionScore;
		MissionAll.SharedInstance.assignMissions ();
		MissionAll.SharedInstance.checkforallmissionComplete ();
		MissionAll.SharedInstance.UpdateLeftMission ();
		AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());



		StopCoroutine ("WaitEndMission");
	}

	/// <summary>
	/// HIGHESTSCORE handler, instantiating PREFABS/HighestScore when missing.
	/// </summary>
	void HighestScore()
	{
		if (!callonce) {
			setAllScreenDisable ();
			callonce = true;
			if (HighestScoreScreen == null) {
				GameObject temp = Instantiate (Resources.Load ("PREFABS/HighestScore") as GameObject);

				HighestScoreScreen = temp.transform.GetChild (0).gameObject;
				HighestScoreScreen.transform.localScale = Vector3.one;
			} else {
				HighestScoreScreen.transform.localScale = Vector3.one;
			}


			StartCoroutine ("WaitHighestScore");
		}
	}
	/// <summary>
	/// Shows FinalHighScore on both branches; ShowScore only records the first showing. The
	/// background colour animation starts at speed 0.3 and is stopped again by setAllScreenDisable.
	/// </summary>
	IEnumerator WaitHighestScore()
	{
        yield return new WaitForSeconds (0.002f);

        
		AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());
        
		if (PlayerPrefs.GetInt ("ShowScore") == 0) {
			gameoverscoretxt.text = "" + PlayerPrefs.GetInt ("FinalHighScore");
			PlayerPrefs.SetInt ("ShowScore", 1);
		} else {
			gameoverscoretxt.text = "" + PlayerPrefs.GetInt ("FinalHighScore");
		}
        HighScoreAnim.SharedInstance.animBgColor.speed = 0.3f;
        HighScoreAnim.SharedInstance.animBgColor.SetBool("movebgcolor", true);


        endscore.text = ParseJSON.instance.OverHighScore;
	

		StopCoroutine ("WaitHighestScore");
	}


		
	/// <summary>
	/// Flips sound effects, passes the state to MySound and the button art, and saves it.
	/// </summary>
	void setSoundStatus()
	{

		if (soundStatus) {
			soundStatus = false;
			MySound.SharedInstance.setSoundMode(soundStatus);
		} else {
			soundStatus = true;
			MySound.SharedInstance.setSoundMode(soundStatus);
		}
		
		SoundButton.SharedInstance.setSoundButtonTexture (soundStatus);
		PlayersPrefData.SetBool (PlayersPrefData.soundStatus, soundStatus);
	}
	/// <summary>
	/// Flips music. Muting calls muteBGSound; unmuting during INGAME stops the background track, as
	/// ResumeSound also does outside the menu, and elsewhere starts it.
	/// </summary>
	void setMusicStatus()
	{
		
		if (musicStatus) {
			musicStatus = false;
			BGSound.SharedInstance.muteBGSound ();
			
		} else {
			musicStatus = true;
			if (GameStates.currentState == GAME_STATE.INGAME)
			{
				BGSound.SharedInstance.stopBgSound ();

			}
			else
			{BGSound.SharedInstance.PlayBgSound ();} 
		}
		
		MusicButton.SharedInstance.setSoundButtonTexture (musicStatus);
		PlayersPrefData.SetBool (PlayersPrefData.musicStatus, musicStatus);
	}
	/// <summary>
	/// Restores audio after a state change: music plays only in MAIN_MENU or SPLASH and is stopped
	/// elsewhere; sound effects are switched back on when enabled, which undoes PauseMenu's mute.
	/// </summary>
	void ResumeSound()
	{
		if (musicStatus) {
			if(GameStates.currentState == GAME_STATE.MAIN_MENU || GameStates.currentState == GAME_STATE.SPLASH)
			{BGSound.SharedInstance.PlayBgSound ();}
			else {BGSound.SharedInstance.stopBgSound ();}
			PlayersPrefData.SetBool (PlayersPrefData.musicStatus, musicStatus);

		} 
		if (soundStatus) {
			MySound.SharedInstance.setSoundMode (true);
		}
	}
	/// <summary>
	/// Only Back has an effect: it deactivates ShopScreen with SetActive rather than scale, so
	/// scaling it to one later does not show it until it is activated again.
	/// </summary>
	public void inAppEvents(string eventName)
	{
		switch (eventName) {
		case "ColorBall":
			break;
		case "MultiColor":
			break;
		case "Bomb":
			break;

		case "Rocket":
			break;

		case "MasterBall":
			break;

		case "Back":
			ShopScreen.SetActive (false);
			break;
		}
	}

	/// <summary>
	/// Returns to the previous state and refreshes the menu coin label.
	/// </summary>
	void backButtonClicked()
	{
		GameStates.SetCurrent_State_TO (GameStates.previousState);
		coinetxt.text = "" + totalcoins;
	}


	IEnumerator waitTimeUnpause()
	{
		yield return new WaitForSeconds (.4f);
		isGamePause = false;
	}
	public void setSoundval()

	{
	}

	void AfterSplash()
	{

	}

	/// <summary>
	/// SHOP handler. In InGame the shop comes from PREFABS/shopscreen when missing and
	/// WaitShopScreen fills its text; in the menu the bound screen shows at once with the balance.
	/// shopCount picks the coin or apple tab.
	/// </summary>
	void InAppState()
	{
		if (!callonce) {
			
			setAllScreenDisable ();
			callonce = true;
			if(SceneManager.GetActiveScene().name == "InGame"){

				if (ShopScreen == null) {
					GameObject temp = Instantiate (Resources.Load ("PREFABS/shopscreen") as GameObject);
					ShopScreen = temp.transform.GetChild (0).gameObject;
				}
				ShopScreen.transform.localScale = Vector3.one;
				if (shopCount == 1) {
					ShopScreen.transform.GetChild (2).gameObject.transform.localScale = Vector3.one;
					ShopScreen.transform.GetChild (3).gameObject.transform.localScale = Vector3.zero;
				} else if (shopCount == 2) {
					ShopScreen.transform.GetChild (2).gameObject.transform.localScale = Vector3.zero;
					ShopScreen.transform.GetChild (3).gameObject.transform.localScale = Vector3.one;
				}
				StartCoroutine ("WaitShopScreen");
			}else{
				ShopScreen.transform.localScale = Vector3.one;
				AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());
				if (shopCount == 1) {
					ShopScreen.transform.GetChild (2).gameObject.transform.localScale = Vector3.one;
					ShopScreen.transform.GetChild (3).gameObject.transform.localScale = Vector3.zero;
				} else if (shopCount == 2) {
					ShopScreen.transform.GetChild (2).gameObject.transform.localScale = Vector3.zero;
					ShopScreen.transform.GetChild (3).gameObject.transform.localScale = Vector3.one;
				}
				shoptotalcointxt.text = "" +totalcoins;
                Debug.Log("shop Coin "+totalcoins);
            }
        }
    }

	/// <summary>
	/// The first in-game shop showing (InShopShowScore 0) displays the run's TotalCoin and later
	/// ones totalcoins; both show TotalApple.
	/// </summary>
	IEnumerator WaitShopScreen()
	{
		yield return new WaitForSeconds (0.002f);

		AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());

		if (PlayerPrefs.GetInt ("InShopShowScore") == 0) {
			ingameshopcointxt.text = "" + PlayerPrefs.GetInt ("TotalCoin");
			ingameshopappletxt.text = "" + TotalApple;
			PlayerPrefs.SetInt ("InShopShowScore",1);
		} else {
			ingameshopcointxt.text = "" + totalcoins;
			ingameshopappletxt.text = "" + TotalApple;
		}
		txtshop.text = ParseJSON.instance.Shop;
		txtingamebtncoin.text = ParseJSON.instance.Coin;
		txtingamebtnappl.text = ParseJSON.instance.Apples;
		ingamecointxtwatchad.text = ParseJSON.instance.Watchad;
		ingmcointxtlarpack.text = ParseJSON.instance.LargePack;
		ingmcoinmegapack.text = ParseJSON.instance.MegaPack;
		ingmcointxtultrapack.text = ParseJSON.instance.UltraPack;
		ingmapptxtwatchad.text = ParseJSON.instance.Watchad;
		ingmapptxtlargpack.text = ParseJSON.instance.LargePack;
		ingmapptxtmegapack.text = ParseJSON.instance.MegaPack;
		ingmapptxtultrapack.text = ParseJSON.instance.UltraPack;
		StopCoroutine ("WaitShopScreen");
	}

	/// <summary>
	/// INGAME handler: returns at once while paused, so its one-time setup, hiding the screens and
	/// stopping background music, waits until the pause is lifted.
	/// </summary>
	void InGame()
	{		
		if (isGamePause) {return;}
		if (!callonce) {
			setAllScreenDisable ();
			callonce = true;
			BGSound.SharedInstance.stopBgSound ();//BG sound

		}
		if(AdmobIntegration.SharedInstance.isBannerShowing)
		{}
	}
	/// <summary>
	/// STORY handler, also idle while paused; its setup lets CollisionSymbol move.
	/// </summary>
	void Story1()
	{
		if (isGamePause) {return;}

		if (!callonce) {
			setAllScreenDisable ();
			callonce = true;
			CollisionSymbol.ismove = true;
			if(AdmobIntegration.SharedInstance.isBannerShowing)
			{}
		}
	}

	/// <summary>
	/// Grants the reward chosen by btnnumber and resets it to -1, so a second call without a new
	/// button press grants nothing. Getapple sets 0, and this call then adds two apples.
	/// </summary>
	public void gotoRewardedAgain()
	{
        if (btnnumber == 0)
        {
            UpdateApples(2);
        }
        if (btnnumber == 1)
        {
            updateCoins(50);
        }

        if (btnnumber == 2)
        {
            UpdateApples(1);
        }
        btnnumber = -1;

    }

	/// <summary>
	/// RESUME is a pass-through state: it unpauses, restarts scoring and audio, then switches
	/// straight to INGAME.
	/// </summary>
	void Resume(){

		if (!callonce) {
			print ("inside resume");
			setAllScreenDisable ();
			callonce = true;
			isGamePause = false;
			CurrentRunningScore.SharedInstance.StartScore ();
			ResumeSound ();


			GameStates.SetCurrent_State_TO (GAME_STATE.INGAME);

		}
	}

	/// <summary>
	/// Used by the revive paths: hides the screens and enters INGAME still paused, so the INGAME
	/// handler waits until isGamePause is cleared.
	/// </summary>
	void OnCoinRetry()
	{
		setAllScreenDisable ();
		isGamePause = true;
		GameStates.SetCurrent_State_TO (GAME_STATE.INGAME);

	}


	/// <summary>
	/// Continues a run after INGAME is set: OnHitEat 1 restores the camera, restarts the player,
	/// sets dragon speed 4, plays the dragon and marks OnHitEat 2; any other value calls EatDragon.
	/// </summary>
	public void LoadGame()
	{
		setAllScreenDisable ();
		GameStates.SetCurrent_State_TO (GAME_STATE.INGAME);
		if (CenterPlayer.SharedInstance.OnHitEat == 1) {
			
			CenterPlayer.SharedInstance.cam.transform.position = CenterPlayer.SharedInstance.OriginalPos;
			CenterPlayer.SharedInstance.isMove = 1;
			CenterPlayer.SharedInstance.OnHitEat = 2;
			CenterPlayer.SharedInstance.dragonSpeed = 4f;
			DragonCollision.SharedInstance.DragonPlay ();
		} else {
			
			CenterPlayer.SharedInstance.EatDragon ();
		}

	}

	/// <summary>
	/// Hides every bound screen by scaling it to zero, so showing one later only needs scale one.
	/// The help screen is destroyed instead when the current state is PAUSEMENU; hiding the menu
	/// also hides its particles, and hiding the high-score screen stops its colour animation.
	/// </summary>
	private void setAllScreenDisable(){

		if (HelpScreen != null) {
			if (GameStates.currentState == GAME_STATE.PAUSEMENU) {
				Destroy (HelpScreen);
				HelpScreen = null;
			} else {
				HelpScreen.transform.localScale = Vector3.zero;
			}
		}

		if (LoadingScreen != null) {
			LoadingScreen.transform.localScale = Vector3.zero;
		}

		if (CreditScreen != null) {
			CreditScreen.transform.localScale = Vector3.zero;
		}
		
		if (ShopScreen != null) {
			ShopScreen.transform.localScale = Vector3.zero;
		}
		if (ExitScreen != null) {
			ExitScreen.transform.localScale = Vector3.zero;
		}
		if (MenuScreen != null) {
			MenuScreen.transform.localScale = Vector3.zero;
			if (EventManage.SharedInstance.particle != null) {
				EventManage.SharedInstance.particle.gameObject.SetActive(false);
			}
		}
		if (PauseScreen != null) {
			PauseScreen.transform.localScale = Vector3.zero;
		}

		if (MiniexitScreen != null) {
			MiniexitScreen.transform.localScale = Vector3.zero;
		}

		if (RateScreen != null) {
			RateScreen.transform.localScale = Vector3.zero;
		}

		if (GameOverScreen != null) {
			GameOverScreen.transform.localScale = Vector3.zero;
		}

		if (SaveMeScreen != null) {
			SaveMeScreen.transform.localScale = Vector3.zero;
		}

		if (LeaderBoardScreen != null) {
			LeaderBoardScreen.transform.localScale = Vector3.zero;
		}

		if (HighestScoreScreen != null) {
			HighestScoreScreen.transform.localScale = Vector3.zero;
            HighScoreAnim.SharedInstance.animBgColor.SetBool("movebgcolor", false);
        }

		if (OverMissionScreen != null) {
			OverMissionScreen.transform.localScale = Vector3.zero;
		}

		if (WorkShopScreen != null) {
			WorkShopScreen.transform.localScale = Vector3.zero;
		}

		if (MissionScreen != null) {
			MissionScreen.transform.localScale = Vector3.zero;
		}

		if (SettingScreen != null) {
			SettingScreen.transform.localScale = Vector3.zero;
		}
		if (LanguageScreen != null) {
			LanguageScreen.transform.localScale = Vector3.zero;
		}

		if (RewardScreen != null) {
			RewardScreen.transform.localScale = Vector3.zero;
		}
		if (BuyShiledRocket != null) {
			BuyShiledRocket.transform.localScale = Vector3.zero;
		}
	}	



	/// <summary>
	/// MAIN_MENU handler. The rate check runs every frame before the one-time setup, so the menu
	/// switches to RATEUS as soon as ratecount equals ratelimit. Setup unpauses, restores audio,
	/// shows the menu with localized text and counts, and hides the rate popup.
	/// </summary>
	private void MainMenu()
	{
		if (ratecount == ratelimit) {
			
			GameStates.SetCurrent_State_TO (GAME_STATE.RATEUS);
			ratecount = 0;
		} else {
			if (!callonce) {
				setAllScreenDisable ();

				callonce = true;
				isGamePause = false;
				ResumeSound ();
				MenuScreen.transform.localScale = Vector3.one;
				AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());
				EventManage.SharedInstance.particle.gameObject.SetActive (true);
				EventManage.SharedInstance.animcupid.enabled = false;
				EventManage.SharedInstance.animcupid2.enabled = false;
				DisplayLanguage.SharedInstance.DisplayAllTexts ();
				EventManage.SharedInstance.ShowAppleCoin ();
				if (RateScreen != null) {
					RateScreen.transform.localScale = Vector3.zero;
				}
			}




			// Checked every frame in MAIN_MENU: a leftover Loading(Clone) object is destroyed.
			if (GameObject.Find ("Loading(Clone)") != null) {
				Destroy (GameObject.Find ("Loading(Clone)").gameObject.gameObject);

			}
		}
	}
	/// <summary>
	/// HELP handler: shows the bound help screen, or instantiates helpPrefab when none is bound.
	/// </summary>
	void Help()
	{
		if (!callonce) {
			setAllScreenDisable ();
			callonce = true;

			if (HelpScreen != null) {
				HelpScreen.transform.localScale = Vector3.one;
			} else {
				Instantiate (helpPrefab);
			}
			AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());

		}
	}

	/// <summary>
	/// LOADING handler: hides the screens and instantiates the loading overlay once; loadingDelay
	/// destroys it.
	/// </summary>
	void Loading()
	{
		if (!callonce) {
			callonce = true;
			setAllScreenDisable ();
			if (LoadingScreen == null) {
				LoadingScreen = Instantiate (loadingPrefab);
			}
		}
	}

	#region LoadingScreen
	/// <summary>
	/// Loads a scene behind a delay. InGame enters LOADING, pauses and starts Open, with
	/// loadingDelay finishing setup 4 seconds later; other scenes get a near-zero delay. The load
	/// is issued last, and the coroutines keep running because this object survives it. At t the
	/// loading overlay shows; at t + 4 it is removed, INGAME is set and OpenTree runs.
	/// </summary>
	public void loadLevel (string levelName){

		if (levelName == "InGame") {
			GameStates.SetCurrent_State_TO (GAME_STATE.LOADING);
			isGamePause = true;
			Open ();
			StartCoroutine (loadingDelay (4f, levelName));
		} else {
			isGamePause = true;
			StartCoroutine (loadingDelay (0.0001f, levelName));
		}

		SceneManager.LoadScene (levelName + "");
	}

	/// <summary>
	/// Menu load with a 2 second loadingDelay and no LOADING state.
	/// </summary>
	public void LoadMenu(string levelname){
		isGamePause = true;
		StartCoroutine (loadingDelay (2f, levelname));
		SceneManager.LoadScene (levelname + "");
	}

	/// <summary>
	/// Immediate load with the game unpaused and without loadingDelay, so none of its post-load
	/// setup runs.
	/// </summary>
	public void LoadLevel(string LevelName){
		SceneManager.LoadScene (LevelName+"");
		isGamePause = false;
	}

	/// <summary>
	/// Story load: StartStory is set to 1 and the game stays paused.
	/// </summary>
	public void loadStory (string levelName){
		isGamePause = true;
		PlayerPrefs.SetInt ("StartStory", 1);
		SceneManager.LoadScene (levelName + "");
	}

	/// <summary>
	/// Finishes a load after waitSec, destroying any loading overlay first. For a game scene it
	/// enters INGAME, unpauses on every branch (the plain-run branch also sets
	/// PlayerController.isDown), chooses how the power buttons appear and restarts scoring by
	/// stopping then starting it. For the menu it enters MAIN_MENU and takes one life if
	/// ActiveTimer is 1, setting it to 2 so the loss happens once.
	/// </summary>
	IEnumerator loadingDelay(float waitSec,string levelName){
		yield return new WaitForSeconds (waitSec); 
        if (LoadingScreen != null) {
			Destroy (LoadingScreen);
			LoadingScreen = null;
		}
		if (levelName != "MainMenu") {
			isGamePause = true;
			GameStates.SetCurrent_State_TO (GAME_STATE.INGAME);
            if (PlayerPrefs.GetInt("FirstTimeTutorial") == 0)
            {
                isGamePause = false;
            }
            else if (PlayerPrefs.GetInt("Howtoplay") == 1 || PlayerPrefs.GetInt("Howtoplay") == 2)
            {
                isGamePause = false;

            }
            else
            {
                PlayerController.SharedInstance.isDown = true;
                isGamePause = false;

            }
            // Howtoplay 2, or any FirstTimeGame other than 2, animates the rocket, shield and
            // score in; FirstTimeGame 2 uses ShowPowerUpbtn.
            if (PlayerPrefs.GetInt ("Howtoplay") == 2) {
				GamePlayEventManager.SharedInstance.animRocket.SetInteger ("comepowerbtn", 2);
				GamePlayEventManager.SharedInstance.animShield.SetInteger ("comepowerbtn", 2);
				GamePlayEventManager.SharedInstance.animScore.SetInteger ("showscore", 1);
			} else if (PlayerPrefs.GetInt ("FirstTimeGame") == 2) {
				GamePlayEventManager.SharedInstance.ShowPowerUpbtn ();
			} else {
				GamePlayEventManager.SharedInstance.animRocket.SetInteger ("comepowerbtn", 2);
				GamePlayEventManager.SharedInstance.animShield.SetInteger ("comepowerbtn", 2);
				GamePlayEventManager.SharedInstance.animScore.SetInteger ("showscore", 1);
			}
            CurrentRunningScore.SharedInstance.StopScore();
			CurrentRunningScore.SharedInstance.StartScore ();

            if (AdmobIntegration.SharedInstance.isBannerShowing) {}
		} else {
			GameStates.SetCurrent_State_TO (GAME_STATE.MAIN_MENU);
			if (GameStates.currentState == GAME_STATE.MAIN_MENU) {
				Debug.Log ("Enter in Main");
				if (PlayerPrefs.GetInt ("ActiveTimer") == 1) {
					LivesManager.instance.looseOneLife ();
					PlayerPrefs.SetInt ("ActiveTimer", 2);
				}
			}
			if(AdmobIntegration.SharedInstance.isBannerShowing)
			{}
		}
	}


	/// <summary>
	/// Schedules GamePlayEventManager.OpenTree 4 seconds ahead, matching the InGame delay in
	/// loadLevel.
	/// </summary>
	public void Open(){
		
	
			StartCoroutine (WaitOpenTree ());

	}


	IEnumerator WaitOpenTree()
	{
		yield return new WaitForSeconds (4f);
		GamePlayEventManager.SharedInstance.OpenTree ();

		StopCoroutine (WaitOpenTree ());
	}

	#endregion


	private void LevelSelection()
	{
		
	}

	/// <summary>
	/// PAUSEMENU handler: pauses, stops scoring, mutes sound effects and shows the pause screen,
	/// from PREFABS/Pause when missing; waitTimePause fills it on a later frame. RESUME undoes the
	/// mute through ResumeSound.
	/// </summary>
	private void PauseMenu()
	{
		if (!callonce) {
			setAllScreenDisable ();
			callonce = true;
			isGamePause = true;
			CurrentRunningScore.SharedInstance.StopScore ();

			if (PauseScreen == null) {
				GameObject temp = Instantiate (Resources.Load ("PREFABS/Pause") as GameObject);
				PauseScreen = temp.transform.GetChild (0).gameObject;
			}
			MySound.SharedInstance.setSoundMode (false);
			PauseScreen.transform.localScale = Vector3.one;
			StartCoroutine ("waitTimePause");
		}
	}
	/// <summary>
	/// Shows the localized pause text, FinalHighScore and refreshed missions, and clears
	/// CenterPlayer.isPlayerOut.
	/// </summary>
	IEnumerator waitTimePause()
	{
		yield return new WaitForSeconds (.009f);
		AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());
		txtingamesore2.text = ParseJSON.instance.PauseScore;
		pausetext.text = ParseJSON.instance.Pause;
		SharedInstance.pausescoretext.text ="" + PlayerPrefs.GetInt("FinalHighScore");
		CenterPlayer.isPlayerOut=false;

		MissionAll.SharedInstance.assignMissions ();
		MissionAll.SharedInstance.checkforallmissionComplete ();
		MissionAll.SharedInstance.UpdateLeftMission ();
		StopCoroutine ("waitTimePause");
	}

	/// <summary>
	/// ABOUT_US handler for the bound credits screen.
	/// </summary>
	private void AboutUs()
	{
		if (!callonce) {
			setAllScreenDisable ();
			callonce = true;
			CreditScreen.transform.localScale = Vector3.one;
			AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());
		}
	}


	/// <summary>
	/// Started just after a direct LoadScene of MainMenu; the wait places it on a later frame than
	/// the load request, so DisplayAllTexts and SETTINGS act on the loaded menu.
	/// </summary>
	IEnumerator WaitSetting()
	{
		yield return new WaitForSeconds (0.001f);
		DisplayLanguage.SharedInstance.DisplayAllTexts ();
		GameStates.SetCurrent_State_TO (GAME_STATE.SETTINGS);
	}
	/// <summary>
	/// SETTINGS handler: shows the bound settings screen and enables both cupid animators, which
	/// MainMenu disables.
	/// </summary>
	private void Settings()
	{
        
		if (!callonce) {
			setAllScreenDisable ();
			callonce = true;
			SettingScreen.transform.localScale = Vector3.one;
			AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());
			EventManage.SharedInstance.animcupid.enabled = true;
			EventManage.SharedInstance.animcupid2.enabled = true;
		}

	}

	/// <summary>
	/// LANGUAGE handler. In InGame the popup comes from PREFABS/language; pausing, lagfadecount 3
	/// and stopping scoring happen only when it is first instantiated. In the menu lagfadecount
	/// becomes 1 and the bound screen shows.
	/// </summary>
	void SelectLanguage()
	{
		if (!callonce) {
			setAllScreenDisable ();
			callonce = true;

			if(SceneManager.GetActiveScene().name == "InGame"){
				
				if (LanguageScreen == null) {
					isGamePause = true;
					lagfadecount = 3;
					CurrentRunningScore.SharedInstance.StopScore ();
					GameObject temp = Instantiate (Resources.Load ("PREFABS/language") as GameObject);
					LanguageScreen = temp.transform.GetChild(0).gameObject;
				}
				LanguageScreen.transform.localScale = Vector3.one;
				StartCoroutine ("WaitLanguage");
			}else{
				
				lagfadecount = 1;
				LanguageScreen.transform.localScale = Vector3.one;
				AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());
			}
		}
	}

	/// <summary>
	/// Hands the object tagged Blackfade to TutorialScript and writes the popup's localized title
	/// and OK label.
	/// </summary>
	IEnumerator WaitLanguage()
	{
		yield return new WaitForSeconds (0.01f);

		AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());
		TutorialScript.SharedInstance.blackfadescreen3 = GameObject.FindGameObjectWithTag ("Blackfade");
		SharedInstance.txtlanguage.text = ParseJSON.instance.Language;
		SharedInstance.txtokingame.text = ParseJSON.instance.OK;
		StopCoroutine ("WaitLanguage");
	}



	void TutorialDone()
	{
    
	}

	/// <summary>
	/// RATEUS handler: shows the bound rate popup with localized text.
	/// </summary>
	void Rateus()
	{
		if (!callonce) {
			setAllScreenDisable ();
			callonce = true;
			RateScreen.transform.localScale = Vector3.one;
			AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());
            ratemsg.text = ParseJSON.instance.ratehead;
            ratetxtdisc.text = ParseJSON.instance.ratedisc;
            latertxt.text = ParseJSON.instance.later;
            btnratetxt.text = ParseJSON.instance.ratenow;
		}


	}


	/// <summary>
	/// MINIEXIT handler in the story: shows an interstitial, then the exit popup, and stops story
	/// movement and clicks.
	/// </summary>
	void miniexit()
	{
		if (!callonce) {
			AdmobIntegration.SharedInstance.ShowInterstitial ("interstitial");
			setAllScreenDisable ();
			callonce = true;
			MiniexitScreen.transform.localScale = Vector3.one;
			CollisionSymbol.ismove = false;
			MovingScript.SharedInstance.isClick = false;

            exittxt.text = ParseJSON.instance.Exit;
            exityes.text = ParseJSON.instance.YES;
            txtno.text = ParseJSON.instance.NO;
            minidisc.text = ParseJSON.instance.minidisc;
		
			AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());
		}
	}

	/// <summary>
	/// EXIT handler: shows an interstitial first. In InGame it also pauses, stops scoring and
	/// instantiates PREFABS/exit when missing.
	/// </summary>
	private void ExitPopup()
	{
		if (!callonce) {
			AdmobIntegration.SharedInstance.ShowInterstitial ("interstitial");
			setAllScreenDisable ();
			callonce = true;

			if (SceneManager.GetActiveScene().name == "InGame") {
				isGamePause = true;
				CurrentRunningScore.SharedInstance.StopScore ();
				if (ExitScreen == null) {
					GameObject temp = Instantiate (Resources.Load ("PREFABS/exit") as GameObject);
					ExitScreen = temp.transform.GetChild (0).gameObject;
				}
				ExitScreen.transform.localScale = Vector3.one;
				StartCoroutine ("WaitExitScreen");
			} else {
				ExitScreen.transform.localScale = Vector3.one;
				AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());
			}
		}
	}

	IEnumerator WaitExitScreen()
	{
        yield return new WaitForSeconds (0.002f);
		AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());

        exityes.text = ParseJSON.instance.YES;
        txtno.text = ParseJSON.instance.NO;
        exitmsg.text = ParseJSON.instance.Exit;

        StopCoroutine ("WaitExitScreen");
	}


	/// <summary>
	/// INAPPPOPUP handler: shows or creates the purchase popup and writes the result text. When
	/// both flags are set, the failure text is written last and remains.
	/// </summary>
	void InAppSuccessFailPopups()
	{
		if (!callonce) {
			setAllScreenDisable ();
			callonce = true;

			if (PurchasePopups != null) {
				PurchasePopups.transform.localScale = Vector3.one;
			} else {
				PurchasePopups = Instantiate (purchasePopPrefab);
			}

			if (isPurchaseSuccess) {
				UpdatePurchaseScore.SharedInstance.updatePurchaseText ("Purchase Successful");
			}

			if (isPurchaseNotSuccess) {
				UpdatePurchaseScore.SharedInstance.updatePurchaseText ("Purchase failed");
			}
			AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());
		}
	}
    

	/// <summary>
	/// GAMEDECISION handler: logs the end of the game, submits FinalHighScore, pauses and shows the
	/// game-over screen with children 1 and 2 hidden until WaitDecision reveals them.
	/// </summary>
	void GameDecision()
	{
		if (!callonce) {

			setAllScreenDisable ();
			FlurryIntegration.SharedInstance.LogEventsFlurry ("Game Ended");
			GooglePlayIntegration.SharedInstance.submitScore (PlayerPrefs.GetInt ("FinalHighScore"));
			
			callonce = true;
			isGamePause = true;
			isingame = true;
			if (GameOverScreen == null) {
				GameObject temp = Instantiate (Resources.Load ("PREFABS/GameOver") as GameObject);
				
				GameOverScreen = temp.transform.GetChild (0).gameObject;
				GameOverScreen.transform.localScale = Vector3.one;
				GameOverScreen.transform.GetChild (1).gameObject.transform.localScale = Vector3.zero;
				GameOverScreen.transform.GetChild (2).gameObject.transform.localScale = Vector3.zero;
			} else {
				GameOverScreen.transform.localScale = Vector3.one;
				GameOverScreen.transform.GetChild (1).gameObject.transform.localScale = Vector3.zero;
				GameOverScreen.transform.GetChild (2).gameObject.transform.localScale = Vector3.zero;
			}
			StartCoroutine ("WaitDecision");
		}
	}
	/// <summary>
	/// Localizes first, then after another short wait reveals the panels, child 2 mirrored by an
	/// x-scale of -1. isAppleRetry 2 and shopCount 1 make a shop opened from here show coins and
	/// return to the previous state. The run's coins and score, the balance and any unbuilt
	/// leaderboard lists are then filled.
	/// </summary>
	IEnumerator WaitDecision()
	{
		yield return new WaitForSeconds (0.0001f);
		GameOverLocalization ();
		yield return new WaitForSeconds (0.002f);
		AnimationManager.SharedInstance.Itween (GameStates.currentState.ToString());
		GameOverScreen.transform.GetChild (1).gameObject.transform.localScale = Vector3.one;
		GameOverScreen.transform.GetChild (2).gameObject.transform.localScale = new Vector3(-1,1,1);
		isAppleRetry = 2;
		shopCount = 1;
		MySound.playSound (SOUND_CLIP.LOSE, transform, false);
		currentcointxt.text = "" + PlayerPrefs.GetInt ("TotalCoin");
		currentscoretxt.text = "" + PlayerPrefs.GetInt ("CurrentScore");
		GameOverCharacter.SharedInstance.ShowChar ();
		if (PlayerPrefs.GetInt ("OverShowScore") == 0) {
			overtotalcointxt.text  = "" + totalcoins;
			PlayerPrefs.SetInt ("OverShowScore",1);
		} else {
			overtotalcointxt.text  = "" + totalcoins;
		}

		if(LeaderboardObj.SharedInstance.transform.childCount<=0)
		{
			assignLeaderboardtoUI ();
		}

		if(LeaderboardObj1.SharedInstance.transform.childCount<=0)
		{
			assignLeaderboardtoUIWeekly ();
		}

		if(LeaderboardObj2.SharedInstance.transform.childCount<=0)
		{
		assignLeaderboardtoUIAllTime ();
		}

		StopCoroutine ("WaitDecision");
	}

	/// <summary>
	/// Writes the game-over labels from ParseJSON; WaitDecision calls it before the panels appear.
	/// </summary>
	void GameOverLocalization()
	{
		txtheader.text = ParseJSON.instance.Score;
		txtgameoverwork.text = ParseJSON.instance.Workshop;
		leaderboardtxt.text = ParseJSON.instance.LeaderBoard;
		txtingameweekly.text = ParseJSON.instance.InWeekly;
		txtingamedaily.text = ParseJSON.instance.InDaily;
		txtingamemonthly.text = ParseJSON.instance.InMonthly;
		txtgameovermenu.text = ParseJSON.instance.Menu;
	}
	/// <summary>
	/// Localizes the first tutorial's world-space hints; the two left-thumb labels share one
	/// string, and so do the two right-thumb labels.
	/// </summary>
	public void TutorialOneLocalization()
	{
		txtpressboththumbtoescapedragon.text =ParseJSON.instance.PressBothThumbToescapetheDragon;
		txtrightthumbtogoleftfirst.text = ParseJSON.instance.PressRightThumbToGoLeft;
		txtleftthumbtogorightfirst.text = ParseJSON.instance.PressLeftThumbToGoRight;
		txtplayandescape.text = ParseJSON.instance.PlayAndEscape;
		txtleftthumbtogoright2.text = ParseJSON.instance.PressLeftThumbToGoRight;
		pressbothgohigh.text = ParseJSON.instance.PressBothThumbHelpsyoutoGoHigh;
		txtrightthumbtogoleft2.text = ParseJSON.instance.PressRightThumbToGoLeft;
	}

	public void TutorialPowOneLocalization()
	{
		txtclickrocket.text = ParseJSON.instance.ClickonRocketButtontoprotectplayer;
	}

	/// <summary>
	/// Skipped when the shield hint is not bound.
	/// </summary>
	public void TutorialPowTowLocalization()
	{
		if (txtclickshield != null)
		{
			txtclickshield.text = ParseJSON.instance.ClickonShieldButtontoprotectplayer;
		}
	}
	/// <summary>
	/// Refreshes the in-game shop counts after updateCoins or UpdateApples while SHOP is current.
	/// </summary>
	void UpdateIngameScoretxt()
	{
		ingameshopcointxt.text = "" +totalcoins;
		ingameshopappletxt.text = "" +TotalApple;
	}
}
