/*
 * The milestone sphere destroys itself once the object tagged Car reaches its z. Until then, it
 * publishes the remaining distance in static DistOfCar.
 */
using UnityEngine;
using System;

[Serializable]
public class SphereAdd : MonoBehaviour {
	
	[NonSerialized]
	public static float DistOfCar;
	public GameObject abc;
	
	public void Start () {	
		abc = GameObject.FindWithTag("Car");
	}
	
	public void  Update (){
		if(transform.position.z<=abc.transform.position.z)
		{
			Destroy(gameObject);
		}
		else
		{
			DistOfCar=(transform.position.z)-(abc.transform.position.z);
		}
		
	}
	
}
