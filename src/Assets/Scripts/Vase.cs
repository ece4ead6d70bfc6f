/*
 * Starts a wobble countdown when the Brother enters its trigger and breaks the vase, ending in
 * game over, if the countdown runs out. While the Sister is inside the trigger, holding
 * SisterButton2 stops the wobble and resets the timer. Breaking plays the falling animation, then
 * one second later sets the broken state and calls LevelManager's game over.
 */
using UnityEngine;

public class Vase : MonoBehaviour
{
    private float wobblingTimer;
    private Animator myAnimator;
    private bool wobblingActive = false;
    public float wobblingTime = 2f;
    /// <summary>
    /// Set and cleared by the Sister's trigger enter and exit, so only inside the trigger does her
    /// SisterButton2 stop the wobble.
    /// </summary>
    private bool sisterInPlace = false;

    // Start is called before the first frame update
    void Start()
    {
        wobblingTimer = wobblingTime;
        myAnimator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (wobblingActive)
        {
            // Counts down from wobblingTime, so with the default of 2 the Sister has about two
            // seconds to react.
            wobblingTimer -= Time.deltaTime;

            if (wobblingTimer <= 0)
            {
                BreakVase();
            }
        }

        if (sisterInPlace == true)
        {
            if (Input.GetAxisRaw("SisterButton2") > 0)
            {
                StopWobbling();
            }
        }
    }

    void OnTriggerEnter2D(Collider2D otherCollision)
    {
        if (otherCollision.gameObject.tag == "Brother")
        {
            StartWobbling();
        }

        if (otherCollision.gameObject.tag == "Sister")
        {
            sisterInPlace = true;
            Debug.Log("Sister in place is true");
        }
    }

    void OnTriggerExit2D(Collider2D otherCollision)
    {
        if (otherCollision.gameObject.tag == "Sister")
        {
            sisterInPlace = false;
            Debug.Log("Sister in place is false");
        }
    }

    void StartWobbling()
    {
        myAnimator.SetBool("wobbling", true);
        wobblingActive = true;
    }

    void StopWobbling()
    {
        myAnimator.SetBool("wobbling", false);
        wobblingActive = false;
        // Refilling the timer lets a later Brother entry start a full new countdown.
        wobblingTimer = wobblingTime;
    }

    void BreakVase()
    {
        myAnimator.SetBool("falling", true);
        // Invoke calls StartGameOver by name after one second, so the broken state and game over
        // follow one second after the fall begins.
        Invoke("StartGameOver", 1f);
    }

    void StartGameOver()
    {
        myAnimator.SetBool("broken", true);
        LevelManager.instance.ActivateGameOver();
    }
}
