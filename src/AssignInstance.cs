using UnityEngine;

/// <summary>
/// Registers this screen with GameManager under its object name.
/// </summary>
public class AssignInstance : MonoBehaviour
{
	void Awake()
	{
		GameManager.SharedInstance.assignInstanceToObject (gameObject.name, gameObject);
	}
}
