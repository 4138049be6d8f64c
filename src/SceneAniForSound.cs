/*
 * When showLogo.soundOnOff is 1, spawns the BgSound prefab at start and moves it onto the object
 * named Camera.
 */
using UnityEngine;
using System;

[Serializable]
public class SceneAniForSound : MonoBehaviour {
	
	public Transform BgSound;
	public SceneAniForSound() {
	}
	public void  Start (){
		if(showLogo.soundOnOff==1)
		{
			BgSound = (Transform)Instantiate(BgSound,new Vector3(	transform.position.x,
												transform.position.y,
												transform.position.z),
			 				Quaternion.identity);	
			
			// The camera position is copied one axis at a time, which ends the same as taking the
			// whole position. It calls GameObject.Find three times, so an object named Camera must
			// exist.
			float getval = GameObject.Find("Camera").transform.position.x;
			BgSound.transform.position=	new Vector3(getval, BgSound.transform.position.y,
					BgSound.transform.position.z);
					getval = GameObject.Find("Camera").transform.position.y;
			BgSound.transform.position=	new Vector3(BgSound.transform.position.x,   getval,
					BgSound.transform.position.z);
					getval = GameObject.Find("Camera").transform.position.z;
			BgSound.transform.position=	new Vector3(BgSound.transform.position.x,
					BgSound.transform.position.y, getval);
		}
	}
	
}
