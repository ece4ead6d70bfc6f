/*
 * Drives one level object at a time on the level LevelTest builds, sending contacts by hand and
 * stepping frames to see how it reacts to Brother, Sister and other tagged objects made with Make.
 */
using UnityEngine;
using Xunit;

public class ObjectTests : LevelTest
{
    [Fact]
    public void BrotherPushesTheBoxUntilItLeavesTheGround()
    {
        GameObject box = Make("Box");
        Rigidbody2D body = box.AddComponent<Rigidbody2D>();
        box.AddComponent<BoxToPush>().pushingSpeed = 3f;
        GameObject ground = Make("Ground");
        // A zero-length frame runs BoxToPush's Start before any contact is sent.
        Engine.RunFrame(0f);
        box.SendMessage("OnCollisionStay2D", new Collision2D(ground));
        Assert.Equal(RigidbodyType2D.Kinematic, body.bodyType);

        Input.SetAxis("BrotherButton2", 1);
        Engine.RunFrame(0.1f);
        // Button2 is held but Brother is not yet inside the trigger, so the box stays still.
        Assert.Equal(0f, body.velocity.x);
        Trigger(box, "OnTriggerEnter2D", brother);
        Engine.RunFrame(0.1f);
        // Once he is inside, the held button gives the box pushingSpeed 3 in x.
        Assert.Equal(3f, body.velocity.x);
        Trigger(box, "OnTriggerExit2D", brother);
        Assert.Equal(0f, body.velocity.x);

        // off the ground it falls and can no longer be pushed
        Trigger(box, "OnTriggerEnter2D", brother);
        Trigger(box, "OnTriggerExit2D", ground);
        Engine.RunFrame(0.1f);
        // After losing the ground the box falls as a dynamic body with x and rotation frozen, and
        // stays at 0 although Brother is inside and Button2 is held.
        Assert.Equal(RigidbodyType2D.Dynamic, body.bodyType);
        Assert.Equal(RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation, body.constraints);
        Assert.Equal(0f, body.velocity.x);
    }

    [Fact]
    public void CameraMovesOnceForThePlayers()
    {
        GameObject camera = new GameObject("Camera");
        GameObject changer = Make("CameraPositionChanger");
        CameraPositionChanger cameraPositionChanger = changer.AddComponent<CameraPositionChanger>();
        cameraPositionChanger.camera = camera;
        cameraPositionChanger.positionToMoveTo = new Vector3(5f, 2f, -10f);

        // Only a player moves the camera: the Box contact leaves it at x 0.
        Trigger(changer, "OnTriggerEnter2D", Make("Box"));
        Assert.Equal(0f, camera.transform.position.x);
        Trigger(changer, "OnTriggerEnter2D", sister);
        Assert.Equal(5f, camera.transform.position.x);
        Assert.Equal(-10f, camera.transform.position.z);

        // The camera is put back so that a second move would show; Brother's later contact leaves
        // it there.
        camera.transform.position = new Vector3(0f, 0f, 0f);
        Trigger(changer, "OnTriggerEnter2D", brother);
        Assert.Equal(0f, camera.transform.position.x);
    }

    [Fact]
    public void SisterFlipsThePlatform()
    {
        GameObject platform = new GameObject("FlippingPlatform");
        FlippingPlatform flippingPlatform = platform.AddComponent<FlippingPlatform>();
        flippingPlatform.positionToMoveTo = new Vector3(3f, 1f, 0f);
        flippingPlatform.rotationToMoveTo = new Vector3(0f, 0f, 180f);

        // Brother's contact neither moves nor turns the platform; only Sister's sets both.
        platform.SendMessage("OnCollisionEnter2D", new Collision2D(brother));
        Assert.Equal(0f, platform.transform.position.x);
        Assert.Equal(0f, platform.transform.eulerAngles.z);
        platform.SendMessage("OnCollisionEnter2D", new Collision2D(sister));
        Assert.Equal(3f, platform.transform.position.x);
        Assert.Equal(180f, platform.transform.eulerAngles.z);
    }

    [Fact]
    public void SisterRollsThePaperTowelIntoARamp()
    {
        GameObject roller = new GameObject("PaperTowelRoller");
        PaperTowelRoller paperTowelRoller = roller.AddComponent<PaperTowelRoller>();
        paperTowelRoller.rollTime = 1f;
        paperTowelRoller.paperTowelRamp = Program.Hidden("PaperTowelRamp");
        // The frame before the contact runs Start; after the contact, the ramp is still hidden at
        // 0.5 s and shown at 1 s, the rollTime.
        Engine.RunFrame(0.5f);

        Trigger(roller, "OnTriggerEnter2D", sister);
        Engine.RunFrame(0.5f);
        // The angle is a float result, so it is compared to three decimal places.
        Assert.Equal(10f, roller.transform.eulerAngles.y, 3);
        Assert.False(paperTowelRoller.paperTowelRamp.activeSelf);
        Engine.RunFrame(0.5f);
        Assert.True(paperTowelRoller.paperTowelRamp.activeSelf);
    }

    [Fact]
    public void SisterPullsTheToasterCord()
    {
        ToasterCordActivator cord = Make("ToasterCord").AddComponent<ToasterCordActivator>();
        cord.climbableObject = Program.Hidden("Climbable");
        cord.toaster1 = new GameObject("Toaster1");
        cord.toaster2 = Program.Hidden("Toaster2");

        // Sister's contact swaps the two toasters and shows the climbable object, all without a
        // frame.
        Trigger(cord.gameObject, "OnTriggerEnter2D", sister);
        Assert.True(cord.climbableObject.activeSelf);
        Assert.False(cord.toaster1.activeSelf);
        Assert.True(cord.toaster2.activeSelf);
    }

    [Fact]
    public void VaseWobblesUntilSisterSteadiesItOrItBreaks()
    {
        GameObject vase = Make("Vase");
        Animator animator = vase.AddComponent<Animator>();
        vase.AddComponent<Vase>().wobblingTime = 1f;
        Engine.RunFrame(0f);

        Trigger(vase, "OnTriggerEnter2D", brother);
        Assert.True(animator.GetBool("wobbling"));
        Engine.RunFrame(0.25f);

        // Sister, inside and holding SisterButton2, steadies it and resets its timer
        Trigger(vase, "OnTriggerEnter2D", sister);
        // SisterButton2 stays held from here to the end of the test.
        Input.SetAxis("SisterButton2", 1);
        Engine.RunFrame(0.25f);
        Assert.False(animator.GetBool("wobbling"));
        Trigger(vase, "OnTriggerExit2D", sister);

        // from outside she cannot
        Trigger(vase, "OnTriggerEnter2D", brother);
        // Counted from the reset, 0.75 s is under wobblingTime 1 and the vase still wobbles; 1.25
        // s is past it and it falls.
        Engine.RunFrame(0.75f);
        Assert.True(animator.GetBool("wobbling"));
        Assert.False(animator.GetBool("falling"));
        Engine.RunFrame(0.5f);
        Assert.True(animator.GetBool("falling"));
        Assert.False(animator.GetBool("broken"));
        Assert.True(LevelManager.instance.levelMusic.isPlaying);

        // One more second breaks it and stops the level music, as the game-over area in the scene
        // tests does.
        Engine.RunFrame(1f);
        Assert.True(animator.GetBool("broken"));
        Assert.False(LevelManager.instance.levelMusic.isPlaying);
    }
}
