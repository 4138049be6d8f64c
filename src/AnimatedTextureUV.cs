/*
 * Scrolls the renderer's main texture vertically by an amount that grows with the summed
 * Car.motorInput, updating every 0.04 seconds from Start, which also sets the shared static road
 * values.
 */
using UnityEngine;
using System;

[Serializable]
public class AnimatedTextureUV : MonoBehaviour {
    public int uvAnimationTileX;
    public int uvAnimationTileY;
    public int framesPerSecond;
    public float plus;
    [NonSerialized]
    public static int boundry;
    [NonSerialized]
    public static int AddObjectSpeed;
    [NonSerialized]
    public static float RoadSpeed;
    [NonSerialized]
    public static int stopGroundAni;
    public int index;
    public Vector2 size;
    public float uIndex;
    public float vIndex;
    public Vector2 offset;
    public AnimatedTextureUV(){
		uvAnimationTileX = 24;
		uvAnimationTileY = 5;
	}
    public void  Start (){
		RoadSpeed = 0.009f;
		stopGroundAni = 1;
		this.renderer.material.mainTexture.mipMapBias = -7;
		InvokeRepeating("AnimateTexture", 0, 0.04f);
	}
    public void  AnimateTexture (){
		// Calculate index
		this.index = (int)(Time.time*this.framesPerSecond);
		// Repeat when exhausting all frames
		this.index = this.index%(this.uvAnimationTileX*this.uvAnimationTileY);
		// Size of every tile
		this.size = new Vector2(1f/this.uvAnimationTileX,1f/this.uvAnimationTileY);
		// split into horizontal and vertical index
		this.uIndex = -(this.index%this.uvAnimationTileX);
		this.vIndex = this.index/this.uvAnimationTileY;
		// build offset
		this.offset = new Vector2(0,this.size.x*this.plus*0.5f);
		this.renderer.material.SetTextureOffset("_MainTex", this.offset);
		// plus is added to after the offset is set, so each call shows the input summed by the
		// earlier calls.
		this.plus += Car.motorInput;
	}
}
