/*
 * A component with no behaviour; its one method, Main, has an empty body.
 */
using UnityEngine;

[System.Serializable]
public class Tin_Obstacle_Add : MonoBehaviour
{
	public virtual void Main () {
	}
}
