/*
 * Plays the background music on its own AudioSource and lives across scene loads. A track that is
 * already playing is left alone, and nothing plays while sound is switched off.
 */
using UnityEngine;

public class BgmManager : MonoBehaviour
{
    public static BgmManager Instance { get; private set; }

    public bool DebugMode;

    private AudioSource audioSource;
    private string currentName;   // 再生中の曲名

    void Awake()
    {
        // 既にあれば自分は消える
        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
        DontDestroyOnLoad(gameObject);
        audioSource = gameObject.AddComponent<AudioSource>();
    }

    // BGM再生
    public void Play(string name, bool loop = true)
    {
        // サウンドOFF
        if (PlayerPrefs.GetInt(Const.SOUND_CONFIG, 0) == 1)
        {
            return;
        }
        // 同じ曲を再生中ならそのまま
        if (name == currentName && audioSource.isPlaying)
        {
            return;
        }
        if (DebugMode)
        {
            Debug.Log("BGM: " + name);
        }
        audioSource.Stop();
        audioSource.clip = Resources.Load<AudioClip>("BGM/" + name);
        audioSource.loop = loop;
        audioSource.Play();
        currentName = name;
    }

    // BGM停止
    public void StopImmediately()
    {
        audioSource.Stop();
        currentName = null;
    }
}
