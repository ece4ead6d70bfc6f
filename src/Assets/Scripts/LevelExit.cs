/*
 * Counts the Brother and Sister inside the exit trigger, adding one on enter and subtracting one
 * on exit, and loads sceneToLoad while both are in.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelExit : MonoBehaviour
{
    public string sceneToLoad;
    
    private int playersAtExit;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame, and only a count of exactly two loads the scene, so with one player
        // inside (count 1) it waits.
        if (playersAtExit == 2)
        {
            SceneManager.LoadScene(sceneToLoad);
        }
    }

    void OnTriggerEnter2D(Collider2D otherCollision)
    {
        if (otherCollision.gameObject.tag == "Brother")
        {
            playersAtExit += 1;
        }

        if (otherCollision.gameObject.tag == "Sister")
        {
            playersAtExit += 1;
        }
    }

    void OnTriggerExit2D(Collider2D otherCollision)
    {
        if (otherCollision.gameObject.tag == "Brother")
        {
            playersAtExit -= 1;
        }

        if (otherCollision.gameObject.tag == "Sister")
        {
            playersAtExit -= 1;
        }
    }
}
