// Stand-in for Unity's UI (UnityEngine.UI): plain components holding what the scripts set.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Image : Behaviour
	{
		public Color color = Color.white;
		public Sprite sprite;
		public float fillAmount = 1f;
	}

	/// <summary>A click calls onClick ("Type.method") on the first object of that type with eventName.</summary>
	public class Button : Behaviour
	{
		public bool interactable = true;
		public string onClick = "GameManager.mainMenuEvents";
		public string eventName;
	}

	public class Scrollbar : Behaviour
	{
		public float value, size;
	}

	public class ScrollRect : Behaviour { }
}
