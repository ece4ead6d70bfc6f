using UnityEngine;

public class FlippingPlatform : MonoBehaviour
{
    public Vector3 positionToMoveTo;
    public Vector3 rotationToMoveTo;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Each sister collision snaps the platform to the set world position and Euler angles. Repeat
    /// touches reapply the same values.
    /// </summary>
    void OnCollisionEnter2D(Collision2D otherCollision)
    {
        if (otherCollision.gameObject.tag == "Sister")
        {
            this.transform.position = positionToMoveTo;
            this.transform.eulerAngles = rotationToMoveTo;
        }
    }
}
