/*
 * Adds nothing beyond a plain MonoBehaviour; the class has no members.
 */
using UnityEngine;

[System.Serializable]
public class ObstaclesAdd : MonoBehaviour {
}
