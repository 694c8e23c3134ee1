using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: creates the persistent GameManager object once, puts the objects of each scene in
/// place when it loads (PREFABS/&lt;scene name&gt;), and loads the menu.
/// </summary>
public class GameStart
{
	[RuntimeInitializeOnLoadMethod]
	static void Begin()
	{
		SceneManager.sceneLoaded += (scene, mode) => Object.Instantiate (Resources.Load ("PREFABS/" + scene.name));
		if (GameManager.current == null) {
			Object.Instantiate (Resources.Load ("PREFABS/GameManager"));
		}
		SceneManager.LoadScene ("MainMenu");
	}
}
