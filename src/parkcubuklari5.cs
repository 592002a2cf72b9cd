/*
 * Trigger relay: entering or leaving this collider sets or clears twoplayer's third check on araba
 * (cubuk3onay).
 */
using UnityEngine;

[System.Serializable]
public class parkcubuklari5 : MonoBehaviour
{
	
	public GameObject araba;
	private twoplayer script;

	public void  Start ()
	{
		script = (twoplayer)araba.GetComponent("twoplayer");
	}

	public void OnTriggerEnter ()
	{
   	    script.p3onay();
	}

	public void  OnTriggerExit()
	{
	    script.p3iptal();
	}

}
