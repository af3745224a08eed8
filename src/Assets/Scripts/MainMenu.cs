/*
 * Menu button handlers: one loads the scene named SampleScene, the other quits the application.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    public void StartGame()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("SampleScene");
    }

    public void ExitGame ()
    {
        Application.Quit();
    }
}
