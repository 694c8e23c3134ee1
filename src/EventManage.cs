using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The main menu's own part: its animators, the coin and apple labels, single-use power-ups and
/// characters bought with coins, and the black fades shown while a language is applied.
/// </summary>
public class EventManage : MonoBehaviour
{
	public static EventManage SharedInstance;
	public static int handcount;
	public const int PowerUpPrice = 50;

	public Animator animPlaybtn;
	public Animator animworkshopback;
	public Animator animworktuto;
	public Animator animBuyRocket;
	public Animator animBuyShield;
	public Animator animcupid;
	public Animator animcupid2;
	public ParticleSystem particle;
	public Image languageblackScreen;
	public Image languageblackScreen2;
	public Button[] Buttons;
	public float fadeTime = 0.5f;
	float fade;

	void Awake()
	{
		SharedInstance = this;
		languageblackScreen.gameObject.SetActive (false);
		languageblackScreen2.gameObject.SetActive (false);
	}

	void Update()
	{
		if (languageblackScreen.gameObject.activeSelf || languageblackScreen2.gameObject.activeSelf) {
			fade += Time.deltaTime;
			if (fade >= fadeTime) {
				fade = 0;
				languageblackScreen.gameObject.SetActive (false);
				languageblackScreen2.gameObject.SetActive (false);
			}
		}
	}

	public void ShowCoin()
	{
		GameManager gm = GameManager.SharedInstance;
		gm.totalcoins = PlayersPrefData.GetInt (PlayersPrefData.totalcoins, 0);
		DisplayLanguage.Set (gm.coinetxt, "" + gm.totalcoins);
		DisplayLanguage.Set (gm.shoptotalcointxt, "" + gm.totalcoins);
		DisplayLanguage.Set (gm.workshopcointxt, "" + gm.totalcoins);
		DisplayLanguage.Set (gm.missiontotalcointxt, "" + gm.totalcoins);
		DisplayLanguage.Set (gm.mainleadercointxt, "" + gm.totalcoins);
	}

	public void ShowAppleCoin()
	{
		GameManager gm = GameManager.SharedInstance;
		gm.TotalApple = PlayerPrefs.GetInt ("TotalApple");
		DisplayLanguage.Set (gm.appletxt, "" + gm.TotalApple);
		DisplayLanguage.Set (gm.shopappletxt, "" + gm.TotalApple);
		ShowCoin ();
	}

	public void Pow1Up()
	{
		if (Pay ()) {
			GameManager.SharedInstance.UpdateRocket (1);
			WorkShopScript.SharedInstance.UpdateText ();
		}
	}

	public void Pow2Up()
	{
		if (Pay ()) {
			GameManager.SharedInstance.UpdateShield (1);
			WorkShopScript.SharedInstance.UpdateText ();
		}
	}

	/// <summary>Takes the power-up price from the balance, or opens the shop when it is short.</summary>
	bool Pay()
	{
		ShowCoin ();
		if (GameManager.SharedInstance.totalcoins < PowerUpPrice) {
			GameStates.SetCurrent_State_TO (GAME_STATE.SHOP);
			return false;
		}
		GameManager.SharedInstance.updateCoins (-PowerUpPrice);
		return true;
	}

	public void OnWorkShopBack()
	{
		animworktuto.SetInteger ("showworktuto", 0);
		PlayerPrefs.SetInt ("ShowWorktuto", 2);
	}

	/// <summary>Buys the next character for 500 coins times its number; "Character" keeps the last one bought.</summary>
	public void BuyCharacter()
	{
		GameManager gm = GameManager.SharedInstance;
		int next = PlayerPrefs.GetInt ("Character") + 1;
		if (next >= gm.character.Length) {
			return;
		}
		ShowCoin ();
		if (gm.totalcoins < 500 * next) {
			GameStates.SetCurrent_State_TO (GAME_STATE.SHOP);
			return;
		}
		gm.updateCoins (-500 * next);
		PlayerPrefs.SetInt ("Character", next);
		if (gm.txtbuycharacter != null) {
			gm.txtbuycharacter.text = gm.character [next].name;
		}
	}
}
