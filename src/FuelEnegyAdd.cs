/*
 * Fuel pickup: while it is no more than ten units behind the main camera on z, it casts a forward
 * ray every frame and every physics step. A hit on an object tagged Car pushes the fuel-empty
 * milestone ahead, resets the red fuel marker's z, plays a bonus sound if sound is on, and
 * destroys the pickup.
 */
using UnityEngine;

[System.Serializable]
public class FuelEnegyAdd : MonoBehaviour
{
	[System.NonSerialized]
	public static object energyParticle;
	public Transform PetrolBonusSound;
	private Ray ray;

	private RaycastHit hit;
	private bool blnRaySet;
	private bool blnDestroyed;
	public Transform goGlowIndicator;
	
	public void FixedUpdate ()
	{
		if (transform.position.z > GameObject.Find("MainCamera").transform.position.z - 10)
			chkCarCollision();
		else 
			Object.Destroy(gameObject);
	}
	
	public void Update ()
	{
		if( !blnRaySet)
		{
			ray = new Ray(transform.position, transform.forward);
			blnRaySet = true;
		}
		
		chkCarCollision();
		
		goGlowIndicator.Rotate(0, 0, 720 * Time.deltaTime);
	}
	
	public void chkCarCollision()
	{
		ray = new Ray(transform.position, transform.forward);
		
		Debug.DrawRay(ray.origin,transform.forward*(Car.IncreaseMotSpeed1+5),Color.white);
		// The ray reaches Car.IncreaseMotSpeed1 plus five units, so a faster car is caught further
		// ahead of the pickup.
		if(Physics.Raycast(ray, out hit, Car.IncreaseMotSpeed1+5))
		{
			if(hit.collider.gameObject.tag == "Car" && !blnDestroyed)
			{
				Vector3 milestonePos = GlobalDefinitions.goFuelEmptyMileStone.transform.position;
				// With the shown constants the increment is (10000 / 100) * 50 = 5000 units per
				// pickup.
				milestonePos.z += GlobalDefinitions.intFuelIncrement;
				GlobalDefinitions.goFuelEmptyMileStone.transform.position = milestonePos;
				Vector3 fuelRedPos = Car.goFuelRed.transform.position;
				fuelRedPos.z = 0;
				Car.goFuelRed.transform.position = fuelRedPos;
				if (showLogo.soundOnOff == 1)
					Object.Instantiate (PetrolBonusSound, new Vector3 (transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
				// Destroy waits for the step to end, so the flag stops a second check from adding its
				// fuel again.
				Object.Destroy(gameObject);
				blnDestroyed = true;
			}
		}
	}

}
