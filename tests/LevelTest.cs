using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// the engine's state is static
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a new level, built as the example builds it, with all input released.
public class LevelTest
{
    protected GameObject brother;
    protected GameObject sister;

    public LevelTest()
    {
        foreach (string player in new string[] { "Brother", "Sister" })
        {
            foreach (string input in new string[] { "MovementHorizontal", "MovementVertical", "Button1", "Button2" })
            {
                // Every axis is released and a frame is kept, so no button reads as just pressed
                // or released because of an earlier test.
                Input.SetAxis(player + input, 0);
            }
        }
        Engine.RunFrame(0f);

        // Removing the handler first keeps it subscribed only once. A second subscription would
        // build the level twice.
        SceneManager.sceneLoaded -= Program.BuildScene;
        SceneManager.sceneLoaded += Program.BuildScene;
        SceneManager.LoadScene("Level");
        brother = Program.brother;
        sister = Program.sister;
        // This frame runs Start on the new level. A delta of 0 advances no game time for
        // invocations.
        Engine.RunFrame(0f);
    }

    // an object with a tag and a collider, for the contacts the host sends
    protected static GameObject Make(string tag)
    {
        GameObject made = new GameObject(tag);
        made.tag = tag;
        made.AddComponent<BoxCollider2D>();
        return made;
    }

    protected static void Trigger(GameObject target, string message, GameObject other)
    {
        target.SendMessage(message, other.GetComponent<BoxCollider2D>());
    }
}
