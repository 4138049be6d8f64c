/*
 * On start, sets the renderer's main texture to anisotropic level 9 and a strongly negative mipmap
 * bias, favouring sharper mip levels.
 */
using UnityEngine;

[System.Serializable]
public class mipmap : MonoBehaviour
{
	public virtual void Start () {
		renderer.material.mainTexture.anisoLevel = 9;
		renderer.material.mainTexture.mipMapBias = -10;
	}
	
	public virtual void Main () {
	}
}
