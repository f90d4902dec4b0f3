/*
 * Holds a user ID. Init does nothing, and GetID returns null.
 */
using UnityEngine;
using UnityEngine.UI;

public class DevToDevAnalytics : MonoBehaviour
{
	public void Init()
	{
	}

	public string GetID()
	{
		return null;
	}

	public string userID;
}
