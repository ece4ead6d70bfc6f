/*
 * Restarts the current scene when either player presses Button1, but only after Activate has
 * started a delay of gameOverAnimationTimer seconds and that delay has run out.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOver : MonoBehaviour
{
    public float gameOverAnimationTimer;
    
    private bool canContinue = false;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetButton("BrotherButton1") || Input.GetButton("SisterButton1"))
        {
            if (canContinue)
            {
                RestartLevel();
            }
        }
    }

    void RestartLevel()
    {
       SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void Activate()
    {
        // Invoke calls AllowRestart by name after the delay, so renaming that method breaks the
        // unlock.
        Invoke("AllowRestart", gameOverAnimationTimer);
    }

    void AllowRestart()
    {
        canContinue = true;
    }
}
