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

	public static void RegisterStates(GAME_STATE state, StateHandler handler)
	{
		states[state] = handler;
	}

	public static void SetCurrent_State_TO(GAME_STATE state)
	{
		previousState = currentState;
		currentState = state;
		states.TryGetValue(state, out _currentState);
		if (GameManager.SharedInstance != null) {
			GameManager.SharedInstance.callonce = false;
		}
	}
}
