using UnityEngine;

/// <summary>
/// The effects a monster or hero carries, such as ambient particles that follow its bones. They
/// stay off while the creature burns in and come on with BurnComplete; screens that show the
/// creature already in place call it at once.
/// </summary>
public class MonsterFXView : MonoBehaviour
{
	public GameObject[] burnCompleteObjects = new GameObject[0];

	public void BurnComplete()
	{
		foreach (var obj in burnCompleteObjects)
		{
			obj.SetActive(true);
		}
	}
}
