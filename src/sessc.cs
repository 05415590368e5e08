using UnityEngine;

public class sessc : MonoBehaviour
{

    /// <summary>
    /// muzik is the music source that the scene hands in.
    /// </summary>
    public AudioSource muzik;

    public void sesac()

    {
        muzik.mute = false;
    }

    public void seskapa()
    {
        muzik.mute = true;
    }
}
