/*
 * Each frame copies the controller's x and z position onto this object while keeping its own
 * height, so it tracks the controller over the ground.
 */
using UnityEngine;
using System;

[Serializable]
public class SmoothFollowShadow : MonoBehaviour {
    public Transform mycontroller;
    public void  Update (){
		Vector3 position = this.transform.position;
		position.z = this.mycontroller.position.z;
		position.x = this.mycontroller.position.x;
		this.transform.position = position;
		Quaternion rotation = this.transform.rotation;
		rotation.x = this.mycontroller.rotation.x;
		this.transform.rotation = rotation;
	}
}
