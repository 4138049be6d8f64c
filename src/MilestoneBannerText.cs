/*
 * Tints its own text mesh font green and each frame writes SphereAdd.DistOfCar, rounded down to
 * whole thousands, into UsernameText; 2750 shows as 2000.
 */
using UnityEngine;
using System;

[System.Serializable]
public class MilestoneBannerText : MonoBehaviour {

	TextMesh t;
	private TextMesh myTextMesh;
	public void Start () {
	
		 t = (TextMesh)transform.GetComponent(typeof(TextMesh));
		t.font.material.color = Color.green;
		myTextMesh = (TextMesh)GameObject.Find("UsernameText").GetComponent(typeof(TextMesh));
	}
	
	public void Update () {
		if(myTextMesh)
		myTextMesh.text = "   Distance = "+Mathf.FloorToInt(SphereAdd.DistOfCar/1000) * 1000;
	
	}
}
