/*
 * Each frame, orbits this object around the target at its starting offset and keeps it facing the
 * target. Yaw grows by velosity times rotSpeed degrees per frame, which is 1.5 with the defaults.
 */
using UnityEngine;

public class ElipsRotate : MonoBehaviour
{
    [SerializeField] private Transform target;
    [SerializeField] private float velosity = 1;
    public float rotSpeed = 1.5f;
    private float _rotY;
    private Vector3 _offset;

    void Start()
    {
        _rotY = transform.eulerAngles.y;
        _offset = target.position - transform.position;
    }

    void LateUpdate()
    {
        _rotY += velosity * rotSpeed;

        Quaternion rotation = Quaternion.Euler(0, _rotY, 0);
        transform.position = target.position - (rotation * _offset);

        transform.LookAt(target);
    }
}
