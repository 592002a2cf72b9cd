/*
 * Trigger relay: entering or leaving this collider sets or clears twoplayer's first check on araba
 * (cubuk1onay).
 */
using UnityEngine;

[System.Serializable]
public class parkcubuklari3 : MonoBehaviour
{
	
	public GameObject araba;
	private twoplayer script;

	public void  Start ()
	{
		script = (twoplayer)araba.GetComponent("twoplayer");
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
