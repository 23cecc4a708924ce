/*
 * Stand-in for Unity's built-in components (Unity is not here): Animator, AudioSource,
 * SpriteRenderer and Collider2D, and UnityEvent. An AudioSource prints what it plays as a host
 * line, `[bgm] NAME` for a music track (a clip named BGM_...) and `[se] NAME` otherwise, and
 * counts as playing until its clip's length has passed on the virtual clock (a loop until Stop).
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class Collider2D : Behaviour { }

    public class AudioSource : Behaviour
    {
        float start, mainEnd, shotEnd;
        bool mainPlaying;
        public AudioClip clip { get; set; }
        public bool loop { get; set; }

        static void Announce(AudioClip c) =>
            Host.Print((c.name.StartsWith("BGM_") ? "[bgm] " : "[se] ") + c.name);

        public void Play()
        {
            if (clip == null) return;
            mainPlaying = true;
            start = Time.time;
            mainEnd = Time.time + clip.length;
            Announce(clip);
        }

        public void PlayOneShot(AudioClip c, float volumeScale = 1)
        {
            if (c == null) return;
            shotEnd = Math.Max(shotEnd, Time.time + c.length);
            Announce(c);
        }

        public void Stop()
        {
            if (mainPlaying && (loop || Time.time < mainEnd)) Host.Print((clip.name.StartsWith("BGM_") ? "[bgm]" : "[se]") + " stop");
            mainPlaying = false;
            shotEnd = 0;
        }

        bool MainOn => mainPlaying && (loop || Time.time < mainEnd);
        public bool isPlaying => MainOn || Time.time < shotEnd;
        public float time => MainOn ? (Time.time - start) % clip.length : 0f;
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        readonly List<Action> listeners = new List<Action>();
        public void AddListener(Action call) => listeners.Add(call);
        public void RemoveListener(Action call) => listeners.Remove(call);
        public void Invoke()
        {
            foreach (var l in listeners.ToArray()) l();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// Loads the named scene at the end of the frame; an unknown name logs an error and
        /// changes nothing.
        public static void LoadScene(string sceneName)
        {
            if (!Host.HasScene(sceneName))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            Host.pendingScene = sceneName;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public GameObject pointerDrag { get; set; }
        public GameObject pointerEnter { get; set; }
        public Vector2 position { get; set; }
    }
    public interface IEventSystemHandler { }
    public interface IDropHandler : IEventSystemHandler { void OnDrop(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
}
