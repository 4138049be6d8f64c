/*
 * Destroys its own GameObject 1.1 seconds after Start begins, as a coroutine.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class SoundDelete : MonoBehaviour {
	public SoundDelete() {
	}
	public IEnumerator  Start (){
		yield return new WaitForSeconds(1.1f);

		Destroy(gameObject);
	}
	
	
}
