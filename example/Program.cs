// The start: plays the Unity engine's part on the stand-in for one short run. There are no scene files,
// so each scene's objects are built here, as the scene would hold them.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds what BuildScene last built, for Main and the tests; each scene load overwrites the fields
/// with new objects.
/// </summary>
public static class Program
{
    public static MainMenu mainMenu;
    public static GameObject brother;
    public static GameObject sister;
    public static LevelExit levelExit;

    public static void Main()
    {
        // Attached before the first load, since Load empties the object list and raises
        // sceneLoaded at once, and the objects come only from this handler.
        SceneManager.sceneLoaded += BuildScene;
        SceneManager.LoadScene(0);
        Engine.RunFrame(0.1f);

        // the menu's Start button
        mainMenu.StartGame();

        // both players walk right until they reach the exit
        Input.SetAxis("BrotherMovementHorizontal", 1);
        Input.SetAxis("SisterMovementHorizontal", 1);
        float exitX = levelExit.transform.position.x;
        // Velocities are only stored, so Move applies them after each frame: at speed 2 and 0.1 s
        // a frame a player gains 0.2 in x and reaches the exit at x 1 in about five frames; the
        // cap of 20 stops the loop otherwise.
        for (int frame = 0; frame < 20 && (brother.transform.position.x < exitX || sister.transform.position.x < exitX); frame++)
        {
            Engine.RunFrame(0.1f);
            Move(brother);
            Move(sister);
        }
        // Contacts are sent by hand, as the engine would send them when the players enter the
        // exit, which needs both inside at once.
        levelExit.gameObject.SendMessage("OnTriggerEnter2D", brother.GetComponent<BoxCollider2D>());
        levelExit.gameObject.SendMessage("OnTriggerEnter2D", sister.GetComponent<BoxCollider2D>());
        Engine.RunFrame(0.1f);

        // on the winner screen
        Input.SetAxis("BrotherButton1", 1);
        // In this frame BrotherButton1 on the winner screen brings back the menu, the last of the
        // four loads that the start's test records.
        Engine.RunFrame(0.1f);
    }

    // builds the objects of a scene as it loads
    public static void BuildScene(Scene scene)
    {
        // The menu is loaded by index and so has an empty name, while Level and Winner come by
        // name with index -1.
        if (scene.buildIndex == 0)
        {
            Console.WriteLine("Scene 0: the main menu");
            mainMenu = new GameObject("MainMenu").AddComponent<MainMenu>();
            mainMenu.sceneToLoad = "Level";
        }

        if (scene.name == "Level")
        {
            Console.WriteLine("Scene Level");
            LevelManager levelManager = new GameObject("LevelManager").AddComponent<LevelManager>();
            levelManager.levelMusic = levelManager.gameObject.AddComponent<AudioSource>();
            // Created inactive, so RunFrame gives them no Start or Update until they are shown.
            levelManager.speechBubble = Hidden("SpeechBubble");
            levelManager.gameOverScreen = Hidden("GameOverScreen");
            levelManager.gameOverScreen.AddComponent<GameOver>().gameOverAnimationTimer = 1f;

            brother = MakePlayer("Brother", Player.PlayerToControl.Brother);
            brother.GetComponent<Player>().personalAction = Hidden("PersonalAction");
            sister = MakePlayer("Sister", Player.PlayerToControl.Sister);

            levelExit = new GameObject("LevelExit").AddComponent<LevelExit>();
            levelExit.sceneToLoad = "Winner";
            levelExit.transform.position = new Vector3(1f, 0f, 0f);
        }

        if (scene.name == "Winner")
        {
            Console.WriteLine("Scene Winner: the winner screen");
            new GameObject("GameOverWinner").AddComponent<GameOverWinner>();
        }
    }

    static GameObject MakePlayer(string tag, Player.PlayerToControl playerToControl)
    {
        GameObject player = new GameObject(tag);
        // The tests build axis names from the tag, such as the tag followed by MovementVertical.
        player.tag = tag;
        Player script = player.AddComponent<Player>();
        script.playerToControl = playerToControl;
        script.speed = 2f;
        script.jumpPower = 5f;
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<BoxCollider2D>();
        player.AddComponent<Animator>();
        return player;
    }

    public static GameObject Hidden(string name)
    {
        GameObject hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }

    // the engine's physics, as far as the walk needs it: a body moves by its velocity
    static void Move(GameObject player)
    {
        Vector3 velocity = player.GetComponent<Rigidbody2D>().velocity;
        Vector3 position = player.transform.position;
        player.transform.position = new Vector3(position.x + velocity.x * 0.1f, position.y + velocity.y * 0.1f, position.z);
        Console.WriteLine(player.tag + " walks at velocity (" + velocity.x + ", " + velocity.y + ") to x " + player.transform.position.x);
    }
}
