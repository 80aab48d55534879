using UnityEngine;

/// <summary>
/// Added by GameManager.Awake: reads the back key each frame and draws the current screen each GUI pass.
/// </summary>
public class GUIManager : MonoBehaviour {
	void Update()
	{
		GameManager.SharedInstance.isBackKeyPressed = Input.GetKeyDown(KeyCode.Escape);
	}
	
	void OnGUI()
	{
		GameStates.DrawCurrentState();
	}
}
