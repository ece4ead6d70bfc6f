using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    public string sceneToLoad;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void StartGame()
    {
        // The name must match a scene added to the build.
        SceneManager.LoadScene(sceneToLoad);
    }

    public void QuitGame()
    {
        // Has no effect when running in the editor.
        Application.Quit();
    }
}
