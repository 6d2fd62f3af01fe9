// Stand-in for the Unity engine (not Unity itself): UI images, buttons and toggles, events, scene
// changes (no scene files: a loaded scene starts empty) and a video player that only keeps time.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray()) call();
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color { get; set; } = new Color(1, 1, 1);
    }

    public class Button : Behaviour
    {
        public UnityEvent onClick { get; } = new UnityEvent();
    }

    public class Toggle : Behaviour
    {
        public bool isOn { get; set; }
        public void SetIsOnWithoutNotify(bool value) => isOn = value;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static string active = "Main", pending;

        public static Scene GetActiveScene() => new Scene { name = active };

        /// <summary>At the end of the frame the current objects are unloaded and sceneName becomes active.</summary>
        public static void LoadScene(string sceneName) => pending = sceneName;

        internal static void EndFrame()
        {
            if (pending == null) return;
            foreach (GameObject o in Engine.objects.ToArray()) Engine.Remove(o);
            active = pending;
            pending = null;
        }

        /// <summary>The host's first scene is "Main" until it loads another.</summary>
        internal static void Reset()
        {
            active = "Main";
            pending = null;
        }
    }
}

namespace UnityEngine.Video
{
    /// <summary>Plays a clip of length seconds in game time, from the first frame.</summary>
    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public event EventHandler loopPointReached;
        public double length { get; set; }
        public double time { get; set; }
        public bool isLooping { get; set; }

        /// <summary>Raises loopPointReached at the end, each pass when looping; otherwise stops there.</summary>
        void Update()
        {
            if (time >= length && !isLooping) return;
            time += Time.deltaTime;
            if (time < length) return;
            loopPointReached?.Invoke(this);
            if (isLooping) time -= length;
        }
    }
}
