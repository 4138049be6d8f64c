/*
 * When this renderer's bounds meet the truck's collider, shows crushTexture. Whenever
 * main_menu_animation stops, restores normalTexture and replays that animation.
 */
using System;
using UnityEngine;

[Serializable]
public class TextureSwapScript : MonoBehaviour
{
	public Texture2D crushTexture;
	public Texture2D normalTexture;
	public Transform truck;
	private bool blnCollided = false;
	
	public void Update () {
		
		if(!GameObject.Find("main_menu_animation").animation.isPlaying)
		{
			renderer.material.mainTexture = normalTexture;
			GameObject.Find("main_menu_animation").animation.Play();
			blnCollided = false;
		}
		// blnCollided limits the swap to once per animation loop.
		if(!blnCollided)
			if(renderer.bounds.Intersects(truck.collider.bounds))
			{
				renderer.material.mainTexture = crushTexture;
				blnCollided = true;
			}
	}
}
