/*
 * Plays a sound chosen by config ID from a pooled object and returns that object to the pool when
 * the clip ends. Get takes an instance from GameObjectPool and loads its clip, and Play schedules
 * the return to the pool. OnRecycle resets the source so the next Get starts clean. OnCreate must
 * run first, because m_audioSource is assigned only there.
 */
using UnityEngine;
using ResourceLibrary;
public class AudioSurceScript : MonoBehaviour, IPooledMonoBehaviour
{
    private AudioSource m_audioSource;
    private void Update()
    {
        // Pitch follows game speed every frame, so a GameSpeed of 2 plays the clip at double
        // pitch. There is no null check, so this relies on OnCreate having run.
        m_audioSource.pitch = GameGlobal.GameSpeed;
    }
    public void OnCreate()
    {
        m_audioSource = transform.GetComponent<AudioSource>();
    }

    public void OnGet()
    {
    }

    public void OnRecycle()
    {
        // Resetting loop here stops a source used by PlayLoop from looping again when the pool
        // hands it out later.
        m_audioSource.Stop();
        m_audioSource.loop = false;
        m_audioSource.playOnAwake = false;
    }
    public void SetAudioSource(string name)
    {
        AudioClip clip= Singleton<ResourceManager>.Instance.GetResource("Sound/" + name, typeof(AudioClip), ResourceType.Sound).content as AudioClip;
        // If the resource is not found, the clip from the object's earlier use stays in place.
        if (clip != null)
        {
            m_audioSource.clip = clip;
        }
    }
    public void Play()
    {
        if (m_audioSource != null)
        {
            m_audioSource.Play();
            if(m_audioSource.clip != null)
            {
                // The delay is in milliseconds: a 2.5 s clip gives 2500.
                Singleton<GameObjectPool>.GetInstance().RecycleGameObjectDelay(gameObject, (int)(m_audioSource.clip.length * 1000));
            }
        }
    }
    public void PlayLoop()
    {
        if (m_audioSource != null)
        {
            // No recycle is scheduled here, so a looping sound stays out of the pool.
            m_audioSource.loop = true;
            m_audioSource.Play();
        }
    }
    public static AudioSurceScript Get(int id)
    {
        AudioSurceScript audioSurce = Singleton<GameObjectPool>.GetInstance().GetGameObject("GameSky/AudioSurce", ResourceType.Sound).GetComponent<AudioSurceScript>();
        // The id is cast to uint to index CFG_Sky_Sound, and its res becomes the name after
        // "Sound/".
        audioSurce.SetAudioSource(GameConfigData.ConfigData.CFG_Sky_Sound[(uint)id].res);
        return audioSurce;
    }
}
