/*
 * Trigger relay: entering or leaving this collider sets or clears the second parking check on
 * araba's hareket component.
 */
using UnityEngine;

[System.Serializable]
public class parkcubuklari2 : MonoBehaviour
{
	
	public GameObject araba;
    private hareket script;

	public void  Start ()
	{
  		script = (hareket)araba.GetComponent("hareket");
	}

	public void OnTriggerEnter ()
	{
   	    script.p2onay();
	}

	public void  OnTriggerExit()
	{
	    script.p2iptal();
	}

}
