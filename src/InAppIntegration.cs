using Store;
using UnityEngine;

/// <summary>
/// Buys a product from the store. A paid coin or apple product credits the amount in its id, a
/// pack credits rockets and shields; the result popup then shows whether it was paid.
/// </summary>
public class InAppIntegration : MonoBehaviour
{
	public static InAppIntegration SharedInstance;

	void Awake()
	{
		SharedInstance = this;
	}

	public void purchaseProduct(string productId)
	{
		StoreClient.Purchase (productId, (bool paid) => {
			GameManager gm = GameManager.SharedInstance;
			if (paid) {
				Credit (productId);
			}
			gm.isPurchaseSuccess = paid;
			gm.isPurchaseNotSuccess = !paid;
			GameStates.SetCurrent_State_TO (GAME_STATE.INAPPPOPUP);
		});
	}

	void Credit(string productId)
	{
		GameManager gm = GameManager.SharedInstance;
		string product = productId.Substring (productId.LastIndexOf ('.') + 1);
		string amount = new string (System.Array.FindAll (product.ToCharArray (), char.IsDigit));
		if (product.EndsWith ("coins")) {
			gm.updateCoins (int.Parse (amount));
		} else if (product.EndsWith ("apples")) {
			gm.UpdateApples (int.Parse (amount));
		} else if (product == "starterpack") {
			gm.UpdateRocket (5);
			gm.UpdateShield (5);
		} else if (product == "doubleuppack") {
			gm.UpdateRocket (10);
			gm.UpdateShield (10);
		}
	}
}
