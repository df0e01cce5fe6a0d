/*
 * Update reads input and FixedUpdate applies it to the Rigidbody: x velocity follows the
 * Horizontal axis, and a latched Space press jumps once GC touches a PM layer.
 */
using UnityEngine;

public class MUVE : MonoBehaviour {

    [SerializeField] private Transform GC;
    [SerializeField] private LayerMask PM;

    private bool jump;
    private Rigidbody RB;
    private float horizontalInput;

    private bool grounded;
    void Start()
    {
        RB = GetComponent<Rigidbody>();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
            jump = true;

        horizontalInput = Input.GetAxis("Horizontal");
    }

    private void FixedUpdate()
    {
        // y is kept so gravity still acts.
        RB.velocity = new Vector3(horizontalInput, RB.velocity.y, 0);
       

        // Returning early while airborne keeps jump latched, so a midair press fires on landing.
        if (Physics.OverlapSphere(
            GC.position, 0.1f, PM).Length == 0)
            return;


        if (jump)
        {
            RB.AddForce(Vector3.up*3, ForceMode.VelocityChange);
            jump = false;
            
        }
    }
    private void OnCollisionEnter(Collision collision)
    {
        grounded = true;
    }
    private void OnCollisionExit(Collision collision)
    {
        grounded = false;
    }
}
