/*
 * Spins its object about the Y axis by speed degrees on every frame.
 */
using UnityEngine;

public class PlanetRotate : MonoBehaviour
{
    [SerializeField] private float speed = 1.0f;
    
    void Update()
    {
        transform.Rotate(0, speed, 0);
    }
}
