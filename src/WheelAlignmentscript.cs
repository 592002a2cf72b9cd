/*
 * Keeps a visible wheel model matched to its WheelCollider each frame. It raycasts down from the
 * collider centre to set the wheel's height, and turns it by the collider's steer angle plus an
 * accumulated spin. It spawns the slip prefab at the contact point whenever sideways slip exceeds
 * 1.5.
 */
using UnityEngine;

public class WheelAlignmentscript : MonoBehaviour {
	public WheelCollider CorrespondingCollider; 
	public GameObject SlipPrefab; 
	 
	public float RotationValue; 
	
	void  Update (){
		RaycastHit hit;
		Vector3 ColliderCenterPoint = CorrespondingCollider.transform.TransformPoint( CorrespondingCollider.center );    
		if ( Physics.Raycast( ColliderCenterPoint, -CorrespondingCollider.transform.up, out hit,CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius) ){
			transform.position = hit.point + (CorrespondingCollider.transform.up * CorrespondingCollider.radius);             
		}else{
			transform.position = ColliderCenterPoint - (CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance);
		} 
		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0);  
		
		// rpm times 6 is degrees per second (360 / 60), so 100 rpm adds 600 * deltaTime degrees of
		// spin this frame.
		RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;	
		
		WheelHit CorrespondingGroundHit;
		CorrespondingCollider.GetGroundHit(out CorrespondingGroundHit);         
		if (Mathf.Abs(CorrespondingGroundHit.sidewaysSlip) > 1.5)
			if (SlipPrefab)
				Instantiate(SlipPrefab, CorrespondingGroundHit.point, Quaternion.identity); 		
	}}
