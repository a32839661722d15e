/*
 * Each frame, sets this object's local height to the wheel's local height plus 0.32, keeping its
 * own x and z.
 */
using UnityEngine;

public class CymeVoeSuspension : MonoBehaviour {
    public GameObject wheel;

    float height;
    void Update()
    {
        height = wheel.transform.localPosition.y + 0.32f;
        transform.localPosition = new Vector3(transform.localPosition.x, height, transform.localPosition.z);
    }

   
}
