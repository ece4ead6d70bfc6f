/*
 * Drives one of two characters from its own input axes, chosen by playerToControl: horizontal
 * walking with a sprite flip, climbing while inside a ClimbingSurface trigger, and a Button1 hold
 * whose effect differs per character. For the Brother, holding Button1 stops walking and shows
 * personalAction, and for the Sister, pressing crouches and releasing jumps. Jumping is gated by
 * canJump, which a Ground or Surface collision restores. Input is read only while LevelManager
 * does not report game over.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    public enum PlayerToControl
    {
        Brother,
        Sister
    }

    /// <summary>
    /// Picks which input axes and Button1 behaviour this instance uses, so only one branch of
    /// Update runs per instance.
    /// </summary>
    public PlayerToControl playerToControl;

    public float speed;
    public float jumpPower;
    
    /// <summary>
    /// Shown only while the Brother holds BrotherButton1.
    /// </summary>
    public GameObject personalAction;

    private Rigidbody2D myRigidbody;
    private BoxCollider2D myBoxCollider;
    private Animator myAnimator;

    /// <summary>
    /// Set and cleared by the ClimbingSurface trigger callbacks.
    /// </summary>
    private bool climbing = false;
    /// <summary>
    /// True between a Button1 press and its release, and while true, horizontal input is ignored.
    /// </summary>
    private bool holdingJump = false;
    /// <summary>
    /// Cleared by Jump and set again only by a collision with Ground or Surface, giving one jump
    /// per landing.
    /// </summary>
    private bool canJump = true;

    // Start is called before the first frame update
    void Start()
    {
        myRigidbody = GetComponent<Rigidbody2D>();
        myBoxCollider = GetComponent<BoxCollider2D>();
        myAnimator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Reads the static assigned in LevelManager.Start. While gameOver is true no input is
        // read, and nothing in this method changes the velocity.
        if (LevelManager.instance.gameOver == false)
        {
            if (playerToControl == PlayerToControl.Brother)
            {
                if (holdingJump == false)
                {
                    if (Input.GetAxisRaw("BrotherMovementHorizontal") < 0)
                    {
                        myAnimator.SetBool("isMoving", true);
                        // Setting X scale to -1 mirrors the sprite and its children to face left,
                        // and the right branch restores 1.
                        this.transform.localScale = new Vector3 (-1f, 1f, 1f);
                        // Only X is replaced, and Y keeps its current value so gravity and jumps
                        // carry on.
                        myRigidbody.velocity = new Vector3(-speed, myRigidbody.velocity.y, 0);
                    }
                
                    else if (Input.GetAxisRaw("BrotherMovementHorizontal") > 0)
                    {
                        myAnimator.SetBool("isMoving", true);
                        this.transform.localScale = new Vector3 (1f, 1f, 1f);
                        myRigidbody.velocity = new Vector3(speed, myRigidbody.velocity.y, 0);
                    }

                    else
                    {
                        myAnimator.SetBool("isMoving", false);
                        myRigidbody.velocity = new Vector3(0, myRigidbody.velocity.y, 0);
                    }
                }
                
                // Climbing is applied after walking, so it overwrites only Y and keeps the X just
                // set.
                if (climbing == true)
                {
                    if (Input.GetAxisRaw("BrotherMovementVertical") < 0)
                    {
                        myAnimator.SetBool("climbing", true);
                        // A negative vertical axis sets Y to +speed and a positive one sets it to
                        // -speed, so speed 3 with axis -1 gives a Y velocity of 3.
                        myRigidbody.velocity = new Vector3(myRigidbody.velocity.x, speed, 0);
                    }

                    else if (Input.GetAxisRaw("BrotherMovementVertical") > 0)
                    {
                        myAnimator.SetBool("climbing", true);
                        myRigidbody.velocity = new Vector3(myRigidbody.velocity.x, -speed, 0);
                    }

                    else
                    {
                        myAnimator.SetBool("climbing", true);
                        // With no vertical input Y is zeroed, which holds the climber in place on
                        // the surface.
                        myRigidbody.velocity = new Vector3(myRigidbody.velocity.x, 0, 0);
                    }
                }

                else
                {
                    myAnimator.SetBool("climbing", false);
                }

                // GetButtonDown and GetButtonUp each fire only on the frame of the change, so the
                // hold state lasts between them.
                if (Input.GetButtonDown("BrotherButton1"))
                {
                    myAnimator.SetBool("holdingJump", true);
                    holdingJump = true;
                    personalAction.SetActive(true);
                    // Zeroing X on press stops walking at once, because the walking branch that
                    // would set X is skipped while holdingJump is true.
                    myRigidbody.velocity = new Vector3(0, myRigidbody.velocity.y, 0);
                    Debug.Log("BrotherButton1 has been pressed!");
                }

                else if (Input.GetButtonUp("BrotherButton1"))
                {
                    myAnimator.SetBool("holdingJump", false);
                    holdingJump = false;
                    personalAction.SetActive(false);
                    Debug.Log("BrotherButton1 has been released!");
                }
                
                // BrotherButton2 here only drives the animation, and BoxToPush reads the same axis
                // separately to push a box.
                if (Input.GetAxisRaw("BrotherButton2") > 0)
                {
                    myAnimator.SetBool("isHoldingAction", true);
                    Debug.Log("BrotherButton2 has been pressed!");   
                }

                else
                {
                    myAnimator.SetBool("isHoldingAction", false);
                }
            }

            // Mirrors the Brother block with the Sister axes, and the differences are in the
            // Button1 handling below.
            if (playerToControl == PlayerToControl.Sister)
            {
                if (holdingJump == false)
                {
                    if (Input.GetAxisRaw("SisterMovementHorizontal") < 0)
                    {
                        myAnimator.SetBool("isMoving", true);
                        this.transform.localScale = new Vector3 (-1f, 1f, 1f);
                        myRigidbody.velocity = new Vector3(-speed, myRigidbody.velocity.y, 0);
                    }
                
                    else if (Input.GetAxisRaw("SisterMovementHorizontal") > 0)
                    {
                        myAnimator.SetBool("isMoving", true);
                        this.transform.localScale = new Vector3 (1f, 1f, 1f);
                        myRigidbody.velocity = new Vector3(speed, myRigidbody.velocity.y, 0);
                    }

                    else
                    {
                        myAnimator.SetBool("isMoving", false);
                        myRigidbody.velocity = new Vector3(0, myRigidbody.velocity.y, 0);
                    }
                }

                if (climbing == true)
                {
                    if (Input.GetAxisRaw("SisterMovementVertical") < 0)
                    {
                        myAnimator.SetBool("climbing", true);
                        myRigidbody.velocity = new Vector3(myRigidbody.velocity.x, speed, 0);
                    }

                    else if (Input.GetAxisRaw("SisterMovementVertical") > 0)
                    {
                        myAnimator.SetBool("climbing", true);
                        myRigidbody.velocity = new Vector3(myRigidbody.velocity.x, -speed, 0);
                    }

                    else
                    {
                        myAnimator.SetBool("climbing", true);
                        myRigidbody.velocity = new Vector3(myRigidbody.velocity.x, 0, 0);
                    }
                }
                
                else
                {
                    myAnimator.SetBool("climbing", false);
                }

                if (Input.GetButtonDown("SisterButton1"))
                {
                    myAnimator.SetBool("holdingJump", true);
                    holdingJump = true;
                   // Unlike the Brother, X is not zeroed here, so no code in this class changes
                   // her horizontal speed while she holds.
                   Debug.Log("SisterButton1 has been pressed!");
                }

                else if (Input.GetButtonUp("SisterButton1"))
                {
                    myAnimator.SetBool("holdingJump", false);
                    // isGrounded is cleared on release even when Jump refuses because canJump is
                    // false, and the next Ground or Surface collision sets it again.
                    myAnimator.SetBool("isGrounded", false);
                    holdingJump = false;
                    Jump();
                    Debug.Log("SisterButton1 has been released!");
                }

                if (Input.GetAxisRaw("SisterButton2") > 0)
                {
                    myAnimator.SetBool("isHoldingAction", true); 
                    Debug.Log("SisterButton2 has been pressed!");    
                }

                else
                {
                    myAnimator.SetBool("isHoldingAction", false);
                }
            }
        }
    }

    /// <summary>
    /// Sets Y velocity to jumpPower only when canJump is true, so jumpPower 5 gives an upward speed
    /// of 5 and blocks further jumps until a landing.
    /// </summary>
    void Jump()
    {
        if (canJump == true)
        {
            canJump = false;
            myRigidbody.velocity = new Vector3(myRigidbody.velocity.x, jumpPower, 0);
        }

        else
        {
            
        }
    }

    void OnTriggerEnter2D(Collider2D otherCollision)
    {
        if (playerToControl == PlayerToControl.Brother)
        {
            
        }

        if (playerToControl == PlayerToControl.Sister)
        {
            
        }

        if (otherCollision.gameObject.tag == "ClimbingSurface")
        {
            climbing = true;
            // Making the box collider a trigger lets the character pass through solid colliders
            // while climbing, and the exit handler restores it.
            myBoxCollider.isTrigger = true;
        }
    }

    void OnTriggerExit2D(Collider2D otherCollision)
    {
        if (otherCollision.gameObject.tag == "ClimbingSurface")
        {
            climbing = false;
            myBoxCollider.isTrigger = false;
        }
    }

    void OnCollisionEnter2D(Collision2D otherCollision)
    {
        // Either tag counts as a landing, which re-enables jumping and the grounded animation
        // flag.
        if (otherCollision.gameObject.tag == "Ground" || otherCollision.gameObject.tag == "Surface")
        {
            canJump = true;
            myAnimator.SetBool("isGrounded", true);
        }
    }
}
