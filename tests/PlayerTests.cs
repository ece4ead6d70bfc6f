/*
 * Checks the players' input handling on the level LevelTest builds: each frame reads the axes set
 * before it, and velocities, animator flags and shown objects are checked after. Speed 2 and jump
 * power 5 come from the players as BuildScene makes them.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : LevelTest
{
    [Fact]
    public void BrotherWalksBracesAndHolds()
    {
        Rigidbody2D body = brother.GetComponent<Rigidbody2D>();
        Animator animator = brother.GetComponent<Animator>();
        GameObject personalAction = brother.GetComponent<Player>().personalAction;

        Input.SetAxis("BrotherMovementHorizontal", -1);
        Engine.RunFrame(0.1f);
        // Velocity x is the axis times speed 2, and a negative axis flips localScale x to face
        // left.
        Assert.Equal(-2f, body.velocity.x);
        Assert.Equal(-1f, brother.transform.localScale.x);
        Assert.True(animator.GetBool("isMoving"));

        Input.SetAxis("BrotherMovementHorizontal", 1);
        Engine.RunFrame(0.1f);
        Assert.Equal(2f, body.velocity.x);
        Assert.Equal(1f, brother.transform.localScale.x);

        Input.SetAxis("BrotherMovementHorizontal", 0);
        Engine.RunFrame(0.1f);
        Assert.Equal(0f, body.velocity.x);
        Assert.False(animator.GetBool("isMoving"));

        // braced, he stops and cannot walk until he lets go
        Input.SetAxis("BrotherButton1", 1);
        Input.SetAxis("BrotherMovementHorizontal", 1);
        // Two frames, so that the checks fall on a frame where Button1 is held and no longer just
        // pressed.
        Engine.RunFrame(0.1f);
        Engine.RunFrame(0.1f);
        Assert.Equal(0f, body.velocity.x);
        Assert.True(animator.GetBool("holdingJump"));
        Assert.True(personalAction.activeSelf);

        Input.SetAxis("BrotherButton1", 0);
        Engine.RunFrame(0.1f);
        Assert.False(personalAction.activeSelf);
        // Walking at 2 is checked a frame after the release, with the axis still at 1.
        Engine.RunFrame(0.1f);
        Assert.Equal(2f, body.velocity.x);

        Input.SetAxis("BrotherButton2", 1);
        Engine.RunFrame(0.1f);
        Assert.True(animator.GetBool("isHoldingAction"));
    }

    [Fact]
    public void SisterWalksCrouchesAndJumpsOnlyFromTheGround()
    {
        Rigidbody2D body = sister.GetComponent<Rigidbody2D>();
        Animator animator = sister.GetComponent<Animator>();

        Input.SetAxis("SisterMovementHorizontal", -1);
        Engine.RunFrame(0.1f);
        Assert.Equal(-2f, body.velocity.x);
        Assert.Equal(-1f, sister.transform.localScale.x);
        Input.SetAxis("SisterMovementHorizontal", 0);
        Engine.RunFrame(0.1f);

        // crouched, she cannot walk; letting go jumps
        Input.SetAxis("SisterButton1", 1);
        Engine.RunFrame(0.1f);
        Input.SetAxis("SisterMovementHorizontal", 1);
        Engine.RunFrame(0.1f);
        Assert.Equal(0f, body.velocity.x);
        Assert.True(animator.GetBool("holdingJump"));
        Input.SetAxis("SisterMovementHorizontal", 0);
        Input.SetAxis("SisterButton1", 0);
        // Both are released together, so the jump frame has no horizontal input; the jump sets
        // velocity y to jumpPower 5 and clears isGrounded.
        Engine.RunFrame(0.1f);
        Assert.Equal(5f, body.velocity.y);
        Assert.False(animator.GetBool("isGrounded"));

        // no second jump before she lands
        body.velocity = new Vector3(0f, 0f, 0f);
        // Velocity is cleared first so that a second jump would show as 5.
        CrouchAndJump();
        Assert.Equal(0f, body.velocity.y);

        // Touching an object tagged Ground lands her, and the same crouch and jump then works
        // again.
        sister.SendMessage("OnCollisionEnter2D", new Collision2D(Make("Ground")));
        Assert.True(animator.GetBool("isGrounded"));
        CrouchAndJump();
        Assert.Equal(5f, body.velocity.y);

        Input.SetAxis("SisterButton2", 1);
        Engine.RunFrame(0.1f);
        Assert.True(animator.GetBool("isHoldingAction"));
    }

    /// <summary>
    /// Press for one frame and release on the next, the release frame being the one where
    /// GetButtonUp is true.
    /// </summary>
    void CrouchAndJump()
    {
        Input.SetAxis("SisterButton1", 1);
        Engine.RunFrame(0.1f);
        Input.SetAxis("SisterButton1", 0);
        Engine.RunFrame(0.1f);
    }

    [Fact]
    public void PlayersClimbOnlyInsideAClimbingSurface()
    {
        GameObject surface = Make("ClimbingSurface");
        foreach (GameObject player in new GameObject[] { brother, sister })
        {
            // The axis is named from the player's tag, so one loop body serves both players.
            string axis = player.tag + "MovementVertical";
            Rigidbody2D body = player.GetComponent<Rigidbody2D>();

            Trigger(player, "OnTriggerEnter2D", surface);
            Assert.True(player.GetComponent<BoxCollider2D>().isTrigger);
            Input.SetAxis(axis, -1);
            Engine.RunFrame(0.1f);
            // Inside, the vertical axis is inverted: -1 gives velocity y +2 and +1 gives -2, at
            // speed 2.
            Assert.Equal(2f, body.velocity.y);
            Assert.True(player.GetComponent<Animator>().GetBool("climbing"));
            Input.SetAxis(axis, 1);
            Engine.RunFrame(0.1f);
            Assert.Equal(-2f, body.velocity.y);
            Input.SetAxis(axis, 0);
            Engine.RunFrame(0.1f);
            // Axis 0 stops the climb at velocity y 0 rather than keeping the last velocity.
            Assert.Equal(0f, body.velocity.y);

            Trigger(player, "OnTriggerExit2D", surface);
            // After leaving, the collider is solid again and the same input gives no climb.
            Assert.False(player.GetComponent<BoxCollider2D>().isTrigger);
            Input.SetAxis(axis, -1);
            Engine.RunFrame(0.1f);
            Assert.Equal(0f, body.velocity.y);
            Assert.False(player.GetComponent<Animator>().GetBool("climbing"));
            Input.SetAxis(axis, 0);
        }
    }

    [Fact]
    public void GameOverStopsBothPlayers()
    {
        // Game over is raised directly on the level's LevelManager, then both players' walk input
        // is held.
        LevelManager.instance.ActivateGameOver();
        Input.SetAxis("BrotherMovementHorizontal", 1);
        Input.SetAxis("SisterMovementHorizontal", 1);
        Engine.RunFrame(0.1f);
        Assert.Equal(0f, brother.GetComponent<Rigidbody2D>().velocity.x);
        Assert.Equal(0f, sister.GetComponent<Rigidbody2D>().velocity.x);
    }

    [Fact]
    public void SimpleWalkersWalkOnTheirOwnAxes()
    {
        // These walkers get only a body and their script, with no tag, and their velocity x
        // follows the axis one to one.
        GameObject brotherWalker = new GameObject("BrotherPlayer");
        Rigidbody2D brotherBody = brotherWalker.AddComponent<Rigidbody2D>();
        brotherWalker.AddComponent<BrotherPlayer>();
        GameObject sisterWalker = new GameObject("SisterPlayer");
        Rigidbody2D sisterBody = sisterWalker.AddComponent<Rigidbody2D>();
        sisterWalker.AddComponent<SisterPlayer>();

        // Opposite values on the two axes show that each walker reads only its own.
        Input.SetAxis("BrotherMovementHorizontal", -1);
        Input.SetAxis("SisterMovementHorizontal", 1);
        Engine.RunFrame(0.1f);
        Assert.Equal(-1f, brotherBody.velocity.x);
        Assert.Equal(1f, sisterBody.velocity.x);

        Input.SetAxis("BrotherMovementHorizontal", 1);
        Input.SetAxis("SisterMovementHorizontal", -1);
        Engine.RunFrame(0.1f);
        Assert.Equal(1f, brotherBody.velocity.x);
        Assert.Equal(-1f, sisterBody.velocity.x);

        Input.SetAxis("BrotherMovementHorizontal", 0);
        Input.SetAxis("SisterMovementHorizontal", 0);
        Engine.RunFrame(0.1f);
        Assert.Equal(0f, brotherBody.velocity.x);
        Assert.Equal(0f, sisterBody.velocity.x);
    }
}
