using UnityEngine;

[System.Serializable]
public class mileStoneAdd : MonoBehaviour
{
	public virtual void Update () {
		// Removed once it falls 10 or more behind the camera along z.
		if (!(transform.position.z > (GameObject.Find("MainCamera").transform.position.z - 10))) Destroy(gameObject);
		int newX = 0;
		// The components of the quaternion are written directly, not Euler angles, so y here is
		// 180 and not an angle in degrees.
		Quaternion rotationX = transform.rotation;
		rotationX.x = newX;
		transform.rotation = rotationX;
		int newY = 180;
		Quaternion rotationY = transform.rotation;
		rotationY.y = newY;
		transform.rotation = rotationY;
		int newZ = 0;
		Quaternion rotationZ = transform.rotation;
		rotationZ.z = newZ;
		transform.rotation = rotationZ;
	}
	
	public virtual void Main () {
	}
}
