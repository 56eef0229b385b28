/*
 * When this object starts, it pushes every rigidbody whose collider overlaps a sphere of the given
 * radius around its position, once, with the given power.
 */
using UnityEngine;

public class Explosion : MonoBehaviour
{
    public float radius = 5.0f;
    public float power = 10.0f;

    void Start()
    {
        Vector3 explosionPos = transform.position;
        Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
        foreach (Collider hit in colliders)
        {
            if (hit && hit.rigidbody)
            {
                hit.rigidbody.AddExplosionForce(power, explosionPos, radius, 3.0f);
            }    
        }
    }
}
