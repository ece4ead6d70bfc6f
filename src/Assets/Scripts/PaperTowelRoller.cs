/*
 * When the Sister enters its trigger, the object turns for rollTime seconds, then activates
 * paperTowelRamp and stops turning.
 */
using UnityEngine;

public class PaperTowelRoller : MonoBehaviour
{
    public float rollTime;
    private float rollTimer;
    public GameObject paperTowelRamp;
    
    private bool rolling = false;

    // Start is called before the first frame update
    void Start()
    {
        rollTimer = rollTime;
    }

    // Update is called once per frame
    void Update()
    {
        if (rolling == true)
        {
            this.transform.RotateAround(transform.position, Vector3.up, 20 * Time.deltaTime);
            // Counts down from rollTime, so rollTime 2 at 60 fps ends after about 120 frames. It
            // is not refilled, so a later Sister entry ends rolling on the next frame.
            rollTimer -= Time.deltaTime;

            if (rollTimer <= 0)
            {
                paperTowelRamp.SetActive(true);
                rolling = false;
            }
        }
    }

    void OnTriggerEnter2D(Collider2D otherCollision)
    {
        if (otherCollision.gameObject.tag == "Sister")
        {
            rolling = true;
        }
    }
}
