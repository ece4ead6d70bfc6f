using UnityEngine;

public class GameOverArea : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D otherCollision)
    {
        // Any object with a Player component ends the game, whichever sibling it is.
        if (otherCollision.gameObject.GetComponent<Player>() != null)
        {
            
            LevelManager.instance.ActivateGameOver();
        } 
    }
}
