using UnityEngine;

/// <summary>
/// The revive prices of the save-me screen: 200 coins or 1 apple at the start of a run.
/// </summary>
public class GameConstant : MonoBehaviour
{
	public static GameConstant SharedInstance;
	public static int RetryCoin = 200;
	public static int RetryApple = 1;

	void Awake()
	{
		SharedInstance = this;
	}

	/// <summary>Writes both prices and shows both revive buttons again after a trip to the shop hid one.</summary>
	public void ShowRetryPrice()
	{
		GameManager.SharedInstance.txtbtncointry.gameObject.SetActive (true);
		GameManager.SharedInstance.txtbtnappletry.gameObject.SetActive (true);
		GameManager.SharedInstance.txtbtncointry.text = "" + RetryCoin;
		GameManager.SharedInstance.txtbtnappletry.text = "" + RetryApple;
	}
}
