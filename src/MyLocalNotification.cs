/*
 * An empty component with only a parameterless constructor and no state.
 */
using UnityEngine;

public class MyLocalNotification : MonoBehaviour {

	public MyLocalNotification()
	{
	}
}
