/*
 * Opens a pause screen when Escape is pressed by freezing time, and offers resume and a return to
 * scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class tusyapı: MonoBehaviour
{
    
    public bool isPaused;
    public GameObject pausescreen;
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            isPaused = true;
            // A time scale of 0 halts physics and FixedUpdate until devam restores it to 1.
            Time.timeScale = 0;
            pausescreen.SetActive(true);
        }
    }

    public void cikisbutton()
    {
        SceneManager.LoadScene(0);
    }

    public void devam()
    {
        isPaused = false;
        Time.timeScale = 1;
        pausescreen.SetActive(false);
    }
}
