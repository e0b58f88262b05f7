/*
 * Button handlers: quit the application or load the Bomberman scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{

    public void QuitGame(){
        Application.Quit();
    }

    public void StartGame(){
        SceneManager.LoadScene("Bomberman");
    }
}
