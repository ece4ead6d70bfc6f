/*
 * Checks the menu's scene changes through the static sceneLoaded and quitting events: one test
 * calls the menu directly and records the scenes and the quit, the other runs the example's whole
 * start. Handlers are detached after each test because the events outlive it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MainMenuTests
{
    [Fact]
    public void StartGameLoadsItsSceneAndQuitGameQuits()
    {
        MainMenu menu = new GameObject("MainMenu").AddComponent<MainMenu>();
        menu.sceneToLoad = "Level";
        List<string> loaded = new List<string>();
        Action<Scene> record = scene => loaded.Add(scene.name);
        bool quit = false;
        Action quitting = () => quit = true;
        SceneManager.sceneLoaded += record;
        Application.quitting += quitting;

        menu.StartGame();
        menu.QuitGame();
        SceneManager.sceneLoaded -= record;
        Application.quitting -= quitting;

        Assert.Equal(new string[] { "Level" }, loaded);
        Assert.Equal("Level", SceneManager.GetActiveScene().name);
        Assert.True(quit);
    }

    [Fact]
    public void StartGoesFromTheMenuThroughTheLevelToTheWinnerScreenAndBack()
    {
        List<string> loaded = new List<string>();
        Action<Scene> record = scene => loaded.Add(scene.buildIndex == 0 ? "menu" : scene.name);
        SceneManager.sceneLoaded += record;
        // the start joins its scenes itself
        SceneManager.sceneLoaded -= Program.BuildScene;

        // Had a LevelTest already attached BuildScene, Main would add it a second time and every
        // load would build each scene twice.
        Program.Main();
        SceneManager.sceneLoaded -= record;
        Assert.Equal(new string[] { "menu", "Level", "Winner", "menu" }, loaded);
    }
}
