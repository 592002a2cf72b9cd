/*
 * Turns the object 90 degrees about its Y axis once, when it starts.
 */
using UnityEngine;

[System.Serializable]
public class rotate : MonoBehaviour
{

	public void  Start ()
	{
		transform.Rotate(0,90,0);
	}

}
