using System.Collections.Generic;

/// <summary>
/// The state table GameManager polls: each GAME_STATE has one handler, and a change of state
/// resets GameManager's callonce so the new handler shows its screen once.
/// </summary>
public static class GameStates
{
	public delegate void StateHandler();

	static Dictionary<GAME_STATE, StateHandler> states = new Dictionary<GAME_STATE, StateHandler>();
	public static GAME_STATE currentState;
	public static GAME_STATE previousState;
	public static StateHandler _currentState;
	static GAME_STATE underPopup;

	public static void RegisterStates(GAME_STATE state, StateHandler handler)
	{
		states[state] = handler;
	}

	/// <summary>
	/// The purchase-result popup is an overlay: leaving it gives back the previous state that the
	/// screen under it had, so going back from there does not return to the popup, and removes it
	/// whether its OK or the back key left it.
	/// </summary>
	public static void SetCurrent_State_TO(GAME_STATE state)
	{
		if (state == GAME_STATE.INAPPPOPUP) {
			underPopup = previousState;
		} else if (currentState == GAME_STATE.INAPPPOPUP && GameManager.SharedInstance != null) {
			UnityEngine.Object.Destroy (GameManager.SharedInstance.PurchasePopups);
		}
		previousState = currentState == GAME_STATE.INAPPPOPUP ? underPopup : currentState;
		currentState = state;
		states.TryGetValue(state, out _currentState);
		if (GameManager.SharedInstance != null) {
			GameManager.SharedInstance.callonce = false;
		}
	}
}
