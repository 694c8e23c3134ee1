using UnityEngine;

/// <summary>
/// A reward symbol of the story round. While ismove it falls from its height; reaching the bottom
/// it is caught and its value counts toward the reward.
/// </summary>
public class CollisionSymbol : MonoBehaviour
{
	public static bool ismove;
	public int value = 10;
	public float height = 4f;
	public float speed = 2f;
	bool caught;

	void Update()
	{
		if (!ismove || caught) {
			return;
		}
		height -= speed * Time.deltaTime;
		if (height <= 0) {
			caught = true;
			MovingScript.SharedInstance.Catch (value);
		}
	}
}
