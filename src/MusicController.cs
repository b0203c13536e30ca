/*
 * Plays interface sound effects from one persistent AudioSource. The first instance survives scene
 * loads and later copies are destroyed. Each play call first mutes or unmutes the source from the
 * saved SOUND setting.
 */
using UnityEngine;

public class MusicController : MonoBehaviour
{
    public static MusicController Instance;

    public AudioClip buttonAudioClip;
    public AudioClip bonusAudioClip;
    public AudioClip powerUpAudioClip;
    public AudioClip headShotClip;

    private AudioSource _audioSource;

    private void Awake()
    {
        if (Instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }

    private void Start()
    {
        // This is fetched in Start, so the play methods need Start to have run on this object
        // before they are called.
        _audioSource = GetComponent<AudioSource>();
    }

    private void CheckVolume()
    {
        // A missing SOUND key reads 0 and mutes, so sounds stay silent until the first-launch
        // defaults set it to 1.
        if (PlayerPrefs.GetInt("SOUND") == 0)
        {
            _audioSource.mute = true;
        }
        else
        {
            _audioSource.mute = false;
        }
    }

    public void PlayButtonSound()
    {
        CheckVolume();
        _audioSource.PlayOneShot(buttonAudioClip);
    }

    public void PlayBonusSound()
    {
        CheckVolume();
        _audioSource.PlayOneShot(bonusAudioClip);
    }

    public void PlayPowerUpSound()
    {
        CheckVolume();
        _audioSource.PlayOneShot(powerUpAudioClip);
    }

    public void PlayHeadShotSound()
    {
        CheckVolume();
        _audioSource.PlayOneShot(headShotClip);
    }
}
