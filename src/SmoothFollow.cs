/*
 * Keeps this object 40 units behind the controller along z each frame, leaving x and y unchanged.
 */
using UnityEngine;
using System;

[Serializable]
public class SmoothFollow : MonoBehaviour {
    public Transform mycontroller;
    public void  Update (){
		Vector3 position = this.transform.position;
		position.z = this.mycontroller.position.z-40;
		this.transform.position = position;
	}
}
