using UnityEngine;

public class LevelManager : MonoBehaviour
{
    public static LevelManager instance;
    public GameObject gameOverScreen;
    public GameObject speechBubble;
    public AudioSource levelMusic;
    public bool gameOver = false;

    // Start is called before the first frame update
    void Start()
    {
        // Set in Start, so instance exists only after this object's Start has run.
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ActivateGameOver()
    {
        // Setting this stops all Player input handling at once.
        gameOver = true;
        levelMusic.Stop();
        speechBubble.SetActive(true);
        // The one second delay lets the speech bubble show before the game over screen appears.
        Invoke("ActualGameOver", 1f);
    }

    void ActualGameOver()
    {
        gameOverScreen.SetActive(true); 
        gameOverScreen.GetComponent<GameOver>().Activate();
    }
}
