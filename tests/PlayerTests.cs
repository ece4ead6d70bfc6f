using UnityEngine;
using Xunit;

public class PlayerTests : LevelTest
{
    [Fact]
    public void GameOverStopsBothPlayers()
    {
        LevelManager.instance.ActivateGameOver();
        Input.SetAxis("BrotherMovementHorizontal", 1);
        Input.SetAxis("SisterMovementHorizontal", 1);
        Engine.RunFrame(0.1f);
        Assert.Equal(0f, brother.GetComponent<Rigidbody2D>().velocity.x);
        Assert.Equal(0f, sister.GetComponent<Rigidbody2D>().velocity.x);
    }
}
