/*
 * Each frame after movement, follows the target's x and z while keeping its own height.
 */
using UnityEngine;

public class Move_RadarMapCam : MonoBehaviour {
	
	public Transform RadarCam;

	void LateUpdate () {
		
		transform.position = new Vector3 (RadarCam.position.x, transform.position.y, RadarCam.position.z);
	}
}
