using UnityEngine;
using System;

[Serializable]
public class SmoothFollowShadow : MonoBehaviour {
    public Transform mycontroller;
    public void  Update (){
		float lForward = this.mycontroller.position.z;
		Vector3 transform_position = this.transform.position;
		float transform_position_z;
		Vector3 transform_position_1;
		float transform_position_z_1;
		Quaternion transform_rotation;
		float assignedZ;
		// Copies the controller's z, then its x, each frame; y stays as placed in the scene.
		transform_position.z = assignedZ = lForward;
		Vector3 transform_position_2;
		this.transform.position = transform_position_2 = transform_position;
		transform_position_z = this.mycontroller.position.x;
		transform_position_1 = this.transform.position;
		float assignedX;
		transform_position_1.x = assignedX = transform_position_z;
		Vector3 transform_position_3;
		this.transform.position = transform_position_3 = transform_position_1;
		transform_position_z_1 = this.mycontroller.rotation.x;
		transform_rotation = this.transform.rotation;
		float assignedRotationX;
		// This is the quaternion's raw x component, not an angle; y, z and w keep the shadow's own
		// values.
		transform_rotation.x = assignedRotationX = transform_position_z_1;
		Quaternion transform_rotation_1;
		this.transform.rotation = transform_rotation_1 = transform_rotation;
	}
}
