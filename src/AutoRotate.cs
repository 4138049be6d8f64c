/*
 * Each frame at normal time scale, tilts this object about x by the car's z divided by 10000
 * degrees.
 */
using UnityEngine;
using System;

[Serializable]
public class AutoRotate : MonoBehaviour {
    public void Update() {
        if (Time.timeScale == 1) {
            this.transform.Rotate(-Vector3.right * (GlobalDefinitions.goCar.transform.position.z / 10000));
        }
    }
}
