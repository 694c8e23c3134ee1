using UnityEngine;

/// <summary>
/// Registers this label with GameManager under its object name.
/// </summary>
public class AssignTextInstance : MonoBehaviour
{
	void Awake()
	{
		GameManager.SharedInstance.assignTextInstanceToObject (gameObject.name, gameObject);
	}
}
