/*
 * Checks scene changes from within a level: game over and its restart, the exit that needs both
 * players, and the winner screen's way back to the menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SceneTests : LevelTest
{
    [Fact]
    public void GameOverAreaEndsTheGameAndButton1RestartsOnlyAfterTheAnimation()
    {
        LevelManager levelManager = LevelManager.instance;
        GameObject area = new GameObject("GameOverArea");
        area.AddComponent<GameOverArea>();

        Trigger(area, "OnTriggerEnter2D", Make("Box"));
        Assert.True(levelManager.levelMusic.isPlaying);
        Trigger(area, "OnTriggerEnter2D", sister);
        // Only a player ends the game: music stops and the speech bubble shows at once, while the
        // game-over screen appears after a second.
        Assert.False(levelManager.levelMusic.isPlaying);
        Assert.True(levelManager.speechBubble.activeSelf);
        Assert.False(levelManager.gameOverScreen.activeSelf);
        Engine.RunFrame(1f);
        Assert.True(levelManager.gameOverScreen.activeSelf);

        // before gameOverAnimationTimer, Button1 does nothing
        Input.SetAxis("BrotherButton1", 1);
        Engine.RunFrame(0.5f);
        // Held Button1 still leaves the same sister after half a second.
        Assert.Same(sister, Program.sister);
        Engine.RunFrame(1f);
        Engine.RunFrame(0.1f);
        // A new Program.sister shows that Level was loaded again and rebuilt by BuildScene.
        Assert.NotSame(sister, Program.sister);
        Assert.Equal("Level", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LevelExitNeedsBothPlayersAtOnce()
    {
        GameObject exit = Program.levelExit.gameObject;
        Trigger(exit, "OnTriggerEnter2D", brother);
        Engine.RunFrame(0.1f);
        Assert.Equal("Level", SceneManager.GetActiveScene().name);

        Trigger(exit, "OnTriggerEnter2D", sister);
        // Sister enters as Brother leaves, so the two are never inside together.
        Trigger(exit, "OnTriggerExit2D", brother);
        Engine.RunFrame(0.1f);
        Assert.Equal("Level", SceneManager.GetActiveScene().name);

        Trigger(exit, "OnTriggerEnter2D", brother);
        Engine.RunFrame(0.1f);
        Assert.Equal("Winner", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void WinnerScreenGoesBackToTheMainMenu()
    {
        SceneManager.LoadScene("Winner");
        Engine.RunFrame(0.1f);
        Assert.Equal("Winner", SceneManager.GetActiveScene().name);

        Input.SetAxis("SisterButton1", 1);
        Engine.RunFrame(0.1f);
        // Winner was loaded by name, while the menu comes back by build index 0.
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
    }
}
