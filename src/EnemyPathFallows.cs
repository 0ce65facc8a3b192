/*
 * Moves this Rigidbody toward each target waypoint in turn at speed units per second, looping back
 * to the first after the last.
 */
using UnityEngine;

public class EnemyPathFallows : MonoBehaviour 
{
    public Transform[] target;
    public float speed;

    private int current;

    void Update()
    {
        // MoveTowards lands exactly on the target once it is within one step, so this exact
        // equality test is met and advances the index.
        if (transform.position != target[current].position)
        {
            Vector3 pos = Vector3.MoveTowards(transform.position, target[current].position, speed * Time.deltaTime);
            GetComponent<Rigidbody>().MovePosition(pos);
        }
        else current = (current + 1) % target.Length;
    }
}
