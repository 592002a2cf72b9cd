/*
 * Trigger relay: entering or leaving this collider sets or clears the first parking check on
 * araba's hareket component.
 */
using UnityEngine;

[System.Serializable]
public class parkcubuklari1 : MonoBehaviour
{
	
	public GameObject araba;
	private hareket script;

	public void  Start ()
	{
		script = (hareket)araba.GetComponent("hareket");
	}

	public void OnTriggerEnter ()
	{
	    script.p1onay();
	}

	public void  OnTriggerExit()
	{
	    script.p1iptal();
	}

}
