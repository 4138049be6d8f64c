using UnityEngine;

[System.Serializable]
public class RemoveRoad : MonoBehaviour {

	// Use this for initialization
	public void Start () {
		// A negative mip bias favours sharper mip levels on the road texture.
		renderer.material.mainTexture.mipMapBias = -20;
		
	}
	
	// Update is called once per frame
	public void Update () {
		// The road piece is destroyed once it is more than 2000 units behind the camera along z.
		if (!(transform.position.z > GameObject.Find("MainCamera").transform.position.z - 2000))
		{
			Destroy(this.gameObject);
		}
	}
}
