/*
 * Keeps a car in the lane at x 0 and, once Car.SignalValue is 0 or below, moves it 1 unit along z
 * each physics step. It is destroyed when over 2000 units ahead of or 10 behind
 * GlobalDefinitions.goCar, or on hitting a Car or DummyCar. Each removal lowers
 * ResourcesLoad.arrCount_CarsPerLane[1] once, guarded by blnDestroyed.
 */
using UnityEngine;

[System.Serializable]
public class DummyCarAdd1 : MonoBehaviour
{
    public Transform CarCrushSound;
    private string tagCollider;
    private bool blnDestroyed;

    public void FixedUpdate()
    {
        if (Car.SignalValue <= 0)
        {
            Vector3 vz = transform.position;
            vz.z = transform.position.z + 1;
            transform.position = vz;
        }

        if (!blnDestroyed && (transform.position.z >= GlobalDefinitions.goCar.transform.position.z + 2000 || transform.position.z <= GlobalDefinitions.goCar.transform.position.z - 10))
        {
            Destroy(gameObject); ResourcesLoad.arrCount_CarsPerLane[1] -= 1; blnDestroyed = true;
        }
        // A car lifted to 3 or higher drops back to y 0; the y 2 set on an obstacle hit stays
        // below that limit.
        if (transform.position.y >= 3)
        {
            Vector3 v = transform.position;
            v.y = 0;
            transform.position = v;
        }
    }

    public void OnCollisionEnter(Collision collision)
    {
        // Destroy waits for the step to end; a car already destroyed is not counted off again.
        if (blnDestroyed) return;
        tagCollider = collision.gameObject.tag;
        if (tagCollider == "Car")
        {
            rigidbody.sleepVelocity = 0.1f;
            // FindOtherCarColor picks the wreck prefab from this car, and the wreck spawns where
            // the car stands.
            GameObject goCrushedCar = (GameObject)Instantiate(GlobalDefinitions.CarCrushTransforms[ResourcesLoad.FindOtherCarColor(gameObject)], new Vector3(transform.position.x, transform.position.y, (transform.position.z)), Quaternion.identity);
            if (showLogo.soundOnOff == 1) Instantiate(CarCrushSound, new Vector3(transform.position.x, transform.position.y, (transform.position.z)), Quaternion.identity);
            GlobalDefinitions.CrushBonus();
            Destroy(gameObject);
            ResourcesLoad.arrCount_CarsPerLane[1] -= 1; blnDestroyed = true;
        }

        else if (tagCollider == "Obstacle")
        {
            // An obstacle hit does not remove the car; it is only raised and put back in its lane.
            rigidbody.sleepVelocity = 0.1f;
            Vector3 v = transform.position;
            v.y = 2;
            transform.position = v;
            Vector3 v2 = transform.position;
            v2.x = 0;
            transform.position = v2;
        }
        else if (tagCollider == "DummyCar")
        {
            rigidbody.sleepVelocity = 0.1f;
            Destroy(gameObject);ResourcesLoad.arrCount_CarsPerLane[1] -= 1; blnDestroyed = true;
        }
    }

    public void Update()
    {
        // Pinning x every frame keeps the car in its lane when collisions push it sideways.
        Vector3 v = transform.position;
        v.x = 0;
        transform.position = v;
    }
}
