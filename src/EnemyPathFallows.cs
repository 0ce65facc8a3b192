using UnityEngine;

public class EnemyPathFallows : MonoBehaviour 
{
    public Transform[] target;
    public float speed;

    private int current;

    void Update()
    {
        // Only the x coordinate is compared, so a waypoint counts as reached once x matches
        // exactly, even if y or z still differ.
        if (transform.position.x != target[current].position.x)
        {
            Vector3 pos = Vector3.MoveTowards(transform.position, target[current].position, speed * Time.deltaTime);
            GetComponent<Rigidbody>().MovePosition(pos);
        }
        else current = (current + 1) % target.Length;
    }
}
