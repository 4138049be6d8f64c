/*
 * Sets the time scale back to 1 and plays RoadImageAni on start.
 */
using UnityEngine;
using System;

[Serializable]
public class RoadAniPlay : MonoBehaviour
{
	public RoadAniPlay() {
	}
	public void Start () {
		Time.timeScale = 1f;
		animation.Play("RoadImageAni");
	}
	
}
