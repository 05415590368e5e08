/*
 * Resumes play when Escape is pressed by restoring normal time scale and hiding the pause screen.
 */
using UnityEngine;

public class devambutton : MonoBehaviour
{
    public bool isPaused = true;
    public GameObject pausescreen;
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            isPaused = false;
            Time.timeScale = 1;
            pausescreen.SetActive(false);
        }
    }

}
