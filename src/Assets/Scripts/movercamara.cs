/*
 * Fades a black UI Image toward a target alpha that starts opaque and drops to zero once a
 * collider tagged Activopa leaves this trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class movercamara : MonoBehaviour
{
    public float speed;
    public Transform target;
    public Transform target2;
    public Image plane;
    private float ValorAlfaDeseadoTelaNegra = 1f;

    void FixedUpdate()
    {
        // Each physics step closes 3% of the gap, e.g. alpha 1 toward 0 gives 0.97, then 0.9409.
        float valoralfa = Mathf.Lerp(plane.color.a, ValorAlfaDeseadoTelaNegra, 0.03f);
        plane.color = new Color(0f, 0f, 0f, valoralfa);
    }

    void Update()
    {
        if (ValorAlfaDeseadoTelaNegra == 0f)
        {
            Destroy(plane, 2f);
        }
        if (Input.GetKeyDown(KeyCode.D))
        {
            // GetKeyDown fires once per press, so each D or A press moves at most speed plus one
            // frame's deltaTime.
            float step = speed + Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, target.position, step);
        }

        if (Input.GetKeyDown(KeyCode.A))
        {
            float step = speed + Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, target2.position, step);
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Activopa")
        {
            ValorAlfaDeseadoTelaNegra = 0f;
        }
    }
}
