/*
 * The time-bonus pickup spins in place and casts a ray backward from its spawn point. When the ray
 * hits the object tagged Car, it adds TimeBonus seconds to the timer, plays a sound if sound is
 * on, and removes itself. It is also removed once it falls 10 units behind the camera.
 */
using System;
using UnityEngine;

[Serializable]
public class TimeGainScript : MonoBehaviour {

	float rotSpeed;
	Ray ray;
	RaycastHit hit;
	bool blnRaySet;
	
	public Transform TimeBonusSound;
	
	public Transform goGlowIndicator;

	public TimeGainScript() {
		rotSpeed = 180;
	}
	
	public void Update () {
		if(transform.position.z <= GlobalDefinitions.goMainCamera.transform.position.z - 10) destroyTimeGainVessel();
		else
		{
			if(!blnRaySet)
			{
				// The origin and direction are captured on the first Update only, so later
				// rotation does not change them. The ray length is Car.IncreaseMotSpeed1 + 5.
				ray = new Ray(transform.position, -transform.root.transform.forward);
				blnRaySet = true;
			}
			
			Debug.DrawRay(ray.origin, -transform.root.transform.forward * 
						 (Car.IncreaseMotSpeed1 + 5), Color.white);
			
			if(Physics.Raycast(ray, out hit, Car.IncreaseMotSpeed1 + 5))
			{
				if(hit.collider.gameObject.tag == "Car")
				{	
					if(showLogo.soundOnOff == 1)
					{
						Instantiate(TimeBonusSound,new Vector3(	transform.position.x, 
								transform.position.y,
								transform.position.z),
						Quaternion.identity);
					}
					TimerControlScript.seconds+=GlobalDefinitions.TimeBonus;
					destroyTimeGainVessel();
				}
			}
			else
			{
				transform.Rotate(0, rotSpeed * Time.deltaTime, 0);
			}
			
			goGlowIndicator.Rotate(0,0,720 * Time.deltaTime);
		}
	}
	
	public void destroyTimeGainVessel()
	{
		// The whole root object is destroyed. Clearing goTimeGain and recording the level stops
		// ResourcesLoad.Update from spawning another pickup at this level.
		Destroy(transform.root.gameObject);
		
		GlobalDefinitions.goTimeGain = null;
		ResourcesLoad.intTimeGainedAtLevel = (int)TimerControlScript.Levels;
	}
}
