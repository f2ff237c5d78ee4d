/*
 * While the right mouse button is held, mouse movement spins the target about its Y and Z axes,
 * and this camera orbits to follow it, keeping its starting distance and facing the target.
 */
using UnityEngine;

public class CameraRotate : MonoBehaviour
{
    public GameObject target;
    public float rotateSpeedY = 5f;
    [Range(-3f, 3f)]
    public float rotateSpeedZ = -3f;
    private Vector3 offset;

    void Start()
    {
        offset = target.transform.position - transform.position;
    }

    void LateUpdate()
    {
        if (Input.GetMouseButton(1))
        {
            float horizontal = Input.GetAxis("Mouse X") * rotateSpeedY;
            float vertical = Input.GetAxis("Mouse Y") * rotateSpeedZ;
            target.transform.Rotate(0, horizontal, vertical);
            float desiredYAngle = target.transform.eulerAngles.y;
            float desiredZAngle = target.transform.eulerAngles.z;
            // The X angle is zeroed, so only the target's yaw and Z tilt turn the starting offset.
            Quaternion rotation = Quaternion.Euler(0, desiredYAngle, desiredZAngle);
            transform.position = target.transform.position - (rotation * offset);
            transform.LookAt(target.transform);
        }
    }
}
