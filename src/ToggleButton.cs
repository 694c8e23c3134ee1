using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A settings button that shows its on or off sprite (blank placeholders).
/// </summary>
public class ToggleButton : MonoBehaviour
{
	public Sprite onSprite;
	public Sprite offSprite;

	protected void Awake()
	{
		onSprite = Sprite.Create (new Texture2D (1, 1), new Rect (0, 0, 1, 1), new Vector2 (0.5f, 0.5f), 100);
		offSprite = Sprite.Create (new Texture2D (1, 1), new Rect (0, 0, 1, 1), new Vector2 (0.5f, 0.5f), 100);
	}

	protected void Show(bool on)
	{
		GetComponent<Image> ().sprite = on ? onSprite : offSprite;
	}
}
