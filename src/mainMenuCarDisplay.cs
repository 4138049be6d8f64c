/*
 * Holds an Inspector-set sparks array plus two static, non-serialized object slots other scripts
 * can share; it runs no logic.
 */
using UnityEngine;

[System.Serializable]
public class mainMenuCarDisplay : MonoBehaviour
{
	[System.NonSerialized]
	public static GameObject crushCar;
	public GameObject[] sparks;
	[System.NonSerialized]
	public static GameObject[] goSparks;
	
	public virtual void Main () {
	}
}
