using UnityEngine;

public class sessc : MonoBehaviour
{

    /// <summary>
    /// muzik is never assigned in this class.
    /// </summary>
    AudioSource muzik;

    void sesac()

    {
        muzik.mute = false;
    }

    void seskapa()
    {
        muzik.mute = true;
    }
}
