/*
 * Lets the Brother push a box sideways while its trigger overlaps him and he holds BrotherButton2,
 * and drops the box straight down once it leaves the Ground trigger. Touching Ground keeps the
 * body kinematic, and leaving Ground makes it dynamic and ends pushing.
 */
using UnityEngine;

public class BoxToPush : MonoBehaviour
{
    public float pushingSpeed;
    private Rigidbody2D myRigidbody;
    private bool canBePushed = false;
    /// <summary>
    /// Set only when the Ground trigger is exited, and nothing in this class clears it, so pushing
    /// stays off after the first fall.
    /// </summary>
    private bool isFalling = false;

    // Start is called before the first frame update
    void Start()
    {
        myRigidbody = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if (canBePushed)
        {
            if (!isFalling)
            {
                // allow the player to push the box
                if (Input.GetAxisRaw("BrotherButton2") > 0)
                {
                    // Only X is set, to pushingSpeed, and Y is carried over, so only the
                    // horizontal speed changes.
                    myRigidbody.velocity = new Vector3(pushingSpeed, myRigidbody.velocity.y, 0);
                }
            }
        }
    }

    void OnTriggerEnter2D(Collider2D otherCollision)
    {
        if (otherCollision.gameObject.tag == "Brother")
        {
            canBePushed = true;
        }
    }

    void OnCollisionStay2D(Collision2D otherCollision)
    {
        if (otherCollision.gameObject.tag == "Ground")
        {
            myRigidbody.bodyType = RigidbodyType2D.Kinematic;
        }
    }

    void OnTriggerExit2D(Collider2D otherCollision)
    {
        if (otherCollision.gameObject.tag == "Brother")
        {
            canBePushed = false;
            myRigidbody.velocity = new Vector3(0, myRigidbody.velocity.y, 0);
        }

        if (otherCollision.gameObject.tag == "Ground")
        {
            isFalling = true;
            myRigidbody.bodyType = RigidbodyType2D.Dynamic;
            // Freezing X and rotation makes the now dynamic box fall vertically without sliding or
            // tipping.
            myRigidbody.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
        }
    }

    void OnCollisionExit2D(Collision2D otherCollision)
    {
        
    }
}
