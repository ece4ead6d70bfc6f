using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOverWinner : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetButton("BrotherButton1") || Input.GetButton("SisterButton1"))
        {
            // Checked every frame while held, so LoadScene may be called more than once.
            ToMainMenu();
        }
    }

    void ToMainMenu()
    {
        // Build index 0 is the menu scene here.
        SceneManager.LoadScene(0);
    }
}
