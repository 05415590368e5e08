/*
 * A back button that reloads the scene at build index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class ayarlarsc : MonoBehaviour
{
   public void GeriButton()
    {
        SceneManager.LoadScene(0);
    }
}
