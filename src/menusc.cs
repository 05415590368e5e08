/*
 * Main menu callbacks that show or hide the level and settings panels, quit the application, or
 * load a level scene by build index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class menusc : MonoBehaviour
{

    public GameObject levelscreen;
    public GameObject ayarscreen;


    public void quitbutton() {
        Application.Quit();
    }

    public void startbutton()
    {
        levelscreen.SetActive(true);
    }
   
    public void backbutton()
    {
        levelscreen.SetActive(false);
    }

    public void level1()
    {
        SceneManager.LoadScene(1);
        // Time scale carries over between scenes, so level 1 starts frozen until its start button
        // sets the scale back to 1.
        Time.timeScale = 0;
    }

    public void level2()
    {
        SceneManager.LoadScene(2);
    }

    public void level3()
    {
        SceneManager.LoadScene(3);
    }

    public void ayarbutton()
    {
        ayarscreen.SetActive(true);
    }

    public void geributton()
    {
        ayarscreen.SetActive(false);
    }
}
