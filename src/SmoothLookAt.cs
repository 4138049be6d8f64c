using UnityEngine;
using System;

// Smoothly rotates from current orientation towards a relative target transform orientation.
[Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour {
    // The target to rotate towards.
    public Transform target;
    // The speed of orientation adjustment.
    public float damping;
    // Should the dampening be applied?
    public bool smooth;
    public SmoothLookAt(){
		damping = 6.0f;
		smooth = true;
	}
    // LateUpdate enables to be executed afterwards regular Update.This forces orientation to be always up-to-date even when camera was modified within Update.
    public void  LateUpdate (){
		// With no target assigned, the orientation is left untouched.
		if (this.target) {
			if (this.smooth) {
				// Look at and dampen the rotation
				Quaternion lRotation = Quaternion.LookRotation(this.target.position - this.transform.position);
				// The blend factor is deltaTime*damping: at 60 fps with damping 6 it is 0.1, so
				// each frame closes a tenth of the remaining angle.
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, lRotation, Time.deltaTime*this.damping);
			} else {
				// Just lookat
				this.transform.LookAt(this.target);
			}
		}
	}
    public void  Start (){
		// Make the rigid body not change rotation
		if (this.rigidbody) {
			this.rigidbody.freezeRotation = true;
		}
	}
}
