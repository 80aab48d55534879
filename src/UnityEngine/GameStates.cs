using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// The draw method of one screen.
	/// </summary>
	public delegate void CurrentState();

	/// <summary>
	/// Maps each GAME_STATE to its draw method and keeps the current and previous state.
	/// </summary>
	public static class GameStates {
		private static Dictionary<GAME_STATE, CurrentState> states = new Dictionary<GAME_STATE, CurrentState>();
		public static GAME_STATE currentState;
		public static GAME_STATE previousState;
		
		/// <summary>
		/// Registering a state again replaces its draw method.
		/// </summary>
		public static void RegisterStates(GAME_STATE state, CurrentState draw)
		{
			states[state] = draw;
		}
		
		public static void SetCurrent_State_TO(GAME_STATE state)
		{
			previousState = currentState;
			currentState = state;
		}
		
		/// <summary>
		/// Runs the current state's draw method, if it has one.
		/// </summary>
		public static void DrawCurrentState()
		{
			CurrentState draw;
			if(states.TryGetValue(currentState, out draw))
				draw();
		}
	}
}
