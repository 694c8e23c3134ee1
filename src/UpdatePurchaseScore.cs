using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The label of the purchase result popup.
/// </summary>
public class UpdatePurchaseScore : MonoBehaviour
{
	public static UpdatePurchaseScore SharedInstance;
	public Text purchaseText;

	void Awake()
	{
		SharedInstance = this;
	}

	public void updatePurchaseText(string text)
	{
		purchaseText.text = text;
	}
}
