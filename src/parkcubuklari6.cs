/*
 * Trigger relay: entering or leaving this collider sets or clears twoplayer's fourth check on
 * araba (cubuk4onay).
 */
using UnityEngine;

[System.Serializable]
public class parkcubuklari6 : MonoBehaviour
{
	
	public GameObject araba;
	private twoplayer script;

	public void  Start ()
	{
		script = (twoplayer)araba.GetComponent("twoplayer");
	}

	public void OnTriggerEnter ()
	{
   	    script.p4onay();
	}

	public void  OnTriggerExit()
	{
	    script.p4iptal();
	}

}
