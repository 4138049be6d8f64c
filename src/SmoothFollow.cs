using UnityEngine;
using System;

[Serializable]
public class SmoothFollow : MonoBehaviour {
    public Transform mycontroller;
    public void  Update (){
		// Only z follows the controller, held 40 units below its z; x and y keep their scene
		// values.
		float lForward = this.mycontroller.position.z-40;
		Vector3 transform_position = this.transform.position;
		float assignedZ;
		transform_position.z = assignedZ = lForward;
		Vector3 transform_position_1;
		this.transform.position = transform_position_1 = transform_position;
	}
}
