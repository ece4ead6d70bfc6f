using UnityEngine;

public class CameraPositionChanger : MonoBehaviour
{
    public GameObject camera;
    public Vector3 positionToMoveTo;

    private bool changedPosition = false;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Only the first entry by either sibling moves the camera. Later entries return early, so this
    /// trigger never moves it again.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Brother" || collision.gameObject.tag == "Sister")
        {
            if (changedPosition == true)
            {
                return;
            }

            else
            {
                // Snaps to the world position directly, with no blending.
                camera.transform.position = positionToMoveTo;
                changedPosition = true;
            }
        }
    }
}
