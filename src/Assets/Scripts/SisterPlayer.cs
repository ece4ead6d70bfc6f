using UnityEngine;

/// <summary>
/// Moves at a fixed 1 unit per second sideways. The y velocity is kept so gravity still acts.
/// </summary>
public class SisterPlayer : MonoBehaviour
{
    private Rigidbody2D myRigidbody;
    
    // Start is called before the first frame update
    void Start()
    {
        myRigidbody = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetAxisRaw("SisterMovementHorizontal") < 0)
        {
            myRigidbody.velocity = new Vector3(-1, myRigidbody.velocity.y, 0);
        }

        else if (Input.GetAxisRaw("SisterMovementHorizontal") > 0)
        {
            myRigidbody.velocity = new Vector3(1, myRigidbody.velocity.y, 0);
        }

        else
        {
            // With no input x is zeroed, so the body stops immediately.
            myRigidbody.velocity = new Vector3(0, myRigidbody.velocity.y, 0);
        }
    }
}
