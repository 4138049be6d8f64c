/*
 * Destroys the object once it is over 10 units behind the main camera.
 */
using UnityEngine;

[System.Serializable]
public class CarCrush : MonoBehaviour
{
    public void Update()
    {
        if (transform.position.z < GlobalDefinitions.goMainCamera.transform.position.z - 10) Destroy(gameObject);
    }
}
