using UnityEngine;

public class ToasterCordActivator : MonoBehaviour
{
    public GameObject climbableObject;
    public GameObject toaster1;
    public GameObject toaster2;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// The sister's entry shows the climbable object and swaps toaster1 for toaster2. Nothing here
    /// reverses it, and repeat entries reapply the same states.
    /// </summary>
    void OnTriggerEnter2D(Collider2D otherCollision)
    {
        if (otherCollision.gameObject.tag == "Sister")
        {
            climbableObject.SetActive(true);
            toaster1.SetActive(false);
            toaster2.SetActive(true);
        }
    }
}
