/*
 * Does nothing when attached: Awake, Update and Main all have empty bodies.
 */
using UnityEngine;

[System.Serializable]
public class screenOrientation : MonoBehaviour
{
	public virtual void Awake () {
	}
	
	public virtual void Update () {
	}
	
	public virtual void Main () {
	}
}
