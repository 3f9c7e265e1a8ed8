/*
 * Eases this object's x toward Target's x each frame, keeping y and z. Mathf.Lerp clamps Speed *
 * deltaTime to at most 1.
 */
using UnityEngine;

public class Follow : MonoBehaviour
{
    public Transform Target;
    public float Speed;

    private void Update()
    {
        transform.position = new Vector3(Mathf.Lerp(transform.position.x, Target.position.x, Speed * Time.deltaTime), transform.position.y, transform.position.z);
    }
}
