/*
 * Each A press steps this object toward target by up to speed2 / deltaTime, e.g. 0.1 at 60 fps
 * moves 6 units.
 */
using UnityEngine;

public class movercamara2 : MonoBehaviour
{
    public Transform target;
    public float speed2;

    void Update()
    {

        if (Input.GetKeyDown(KeyCode.A))
        {
            float step= speed2 / Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, target.position, step);
        }
    }
}
