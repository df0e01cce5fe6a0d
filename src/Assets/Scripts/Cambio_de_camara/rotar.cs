/*
 * While a collider tagged Cam1 stays in this trigger, held arrow keys rotate rotacion by
 * velocidadgiro degrees per physics callback about its local axes.
 */
using UnityEngine;

public class rotar : MonoBehaviour
{
    public Transform rotacion;
    public float velocidadgiro;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerStay(Collider other)
    {
        if (other.tag == "Cam1")
        {
            if (Input.GetKey(KeyCode.RightArrow))
            {
                // Right and left are opposite turns about the vertical axis; up and down tilt
                // about the local right axis.
                rotacion.Rotate(Vector3.down * velocidadgiro);
            }
            if (Input.GetKey(KeyCode.LeftArrow))
            {
                rotacion.Rotate(Vector3.up * velocidadgiro);
            }
            if (Input.GetKey(KeyCode.UpArrow))
            {
                rotacion.Rotate(Vector3.right * velocidadgiro);
            }
            if (Input.GetKey(KeyCode.DownArrow))
            {
                rotacion.Rotate(Vector3.left* velocidadgiro);
            }
        }
    }
}
