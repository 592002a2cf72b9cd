/*
 * Trigger relay: entering or leaving this collider sets or clears twoplayer's second check on
 * araba (cubuk2onay).
 */
using UnityEngine;

[System.Serializable]
public class parkcubuklari4 : MonoBehaviour
{
	
	public GameObject araba;
	private twoplayer script;

	public void  Start ()
	{
		script = (twoplayer)araba.GetComponent("twoplayer");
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
