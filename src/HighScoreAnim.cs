using UnityEngine;

/// <summary>
/// The moving background of the high-score screen.
/// </summary>
public class HighScoreAnim : MonoBehaviour
{
	public static HighScoreAnim SharedInstance;
	public Animator animBgColor;

	void Awake()
	{
		SharedInstance = this;
	}
}
