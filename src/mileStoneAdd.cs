/*
 * Each frame, destroys the object once its z is no longer ahead of camera z minus 10; otherwise it
 * overwrites the rotation quaternion's raw x, y and z components.
 */
using UnityEngine;

[System.Serializable]
public class mileStoneAdd : MonoBehaviour
{
	public virtual void Update () {
		if (!(transform.position.z > (GameObject.Find("MainCamera").transform.position.z - 10))) Destroy(gameObject);
		Quaternion rotationX = transform.rotation;
		rotationX.x = 0;
		transform.rotation = rotationX;
		Quaternion rotationY = transform.rotation;
		rotationY.y = 180;
		transform.rotation = rotationY;
		Quaternion rotationZ = transform.rotation;
		rotationZ.z = 0;
		transform.rotation = rotationZ;
	}
	
	public virtual void Main () {
	}
}
