using UnityEngine;

/// <summary>On a spawned sound: gives it back to the sound pool once it has stopped playing.</summary>
public class SoundAutoDestruct : MonoBehaviour
{
    void Update()
    {
        if (audio == null || !audio.isPlaying)
            GameSoundManager.Get.Despawn(transform);
    }
}
