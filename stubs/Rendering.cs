// Stand-in for the Unity engine (not Unity itself): the Animator's states and parameters, renderers'
// materials and blend shapes, and screenshots. Nothing is drawn: there is no renderer.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        /// <summary>Seconds; the host sets it, as an imported clip would have it.</summary>
        public float length { get; set; }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    public struct AnimatorStateInfo
    {
        public int shortNameHash { get; internal set; }
        public float length { get; internal set; }
        public float normalizedTime { get; internal set; }
    }

    /// <summary>Plays one clip of its controller at a time (the first until another is played); no blending.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();
        RuntimeAnimatorController controller;
        AnimationClip clip, next;
        float clipTime, nextTime;

        public float speed { get; set; } = 1;

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get => controller;
            set
            {
                controller = value;
                clip = value?.animationClips.Length > 0 ? value.animationClips[0] : null;
                clipTime = 0;
                next = null;
            }
        }

        public static int StringToHash(string name) => name.GetHashCode();

        public void Play(string stateName) => Play(StringToHash(stateName), 0, 0);

        /// <summary>As in Unity, the state played becomes the current one at the animator's next update.</summary>
        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            AnimationClip found = Array.Find(controller?.animationClips ?? new AnimationClip[0], c => StringToHash(c.name) == stateNameHash);
            if (found == null)
            {
                Debug.LogError("Animator.GotoState: State could not be found");
                return;
            }
            next = found;
            nextTime = normalizedTime * found.length;
        }

        public void CrossFade(string stateName, float normalizedTransitionDuration) => Play(stateName);

        public void SetInteger(string name, int value) => integers[name] = value;
        public int GetInteger(string name) => integers.TryGetValue(name, out int value) ? value : 0;

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => clip == null ? new AnimatorStateInfo() : new AnimatorStateInfo
        {
            shortNameHash = StringToHash(clip.name),
            length = clip.length,
            normalizedTime = clip.length > 0 ? clipTime / clip.length : 0
        };

        void Update()
        {
            if (next != null) (clip, clipTime, next) = (next, nextTime, null);
            clipTime += Time.deltaTime * speed;
        }
    }

    public class Material : Object { }

    public class Renderer : Component
    {
        Material[] slots = new Material[0];
        public bool enabled { get; set; } = true;

        /// <summary>Get gives a copy of the array; set replaces it.</summary>
        public Material[] materials
        {
            get => (Material[])slots.Clone();
            set => slots = (Material[])value.Clone();
        }
    }

    public class MeshRenderer : Renderer { }

    public class Mesh : Object
    {
        readonly List<string> shapes = new List<string>();

        public int blendShapeCount => shapes.Count;
        public string GetBlendShapeName(int shapeIndex) => shapes[shapeIndex];

        /// <summary>-1 when the mesh has no shape of that name.</summary>
        public int GetBlendShapeIndex(string blendShapeName) => shapes.IndexOf(blendShapeName);

        /// <summary>Adds a named blend shape (no vertices here).</summary>
        public void AddBlendShapeFrame(string shapeName) => shapes.Add(shapeName);
    }

    public class SkinnedMeshRenderer : Renderer
    {
        readonly Dictionary<int, float> weights = new Dictionary<int, float>();
        public Mesh sharedMesh { get; set; }

        public float GetBlendShapeWeight(int index) => weights.TryGetValue(index, out float w) ? w : 0;
        public void SetBlendShapeWeight(int index, float value) => weights[index] = value;
    }

    public class Font : Object { }

    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public static class ScreenCapture
    {
        /// <summary>No renderer here: writes a blank (transparent) 1x1 PNG under this file name.</summary>
        public static void CaptureScreenshot(string filename) => System.IO.File.WriteAllBytes(filename, Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII="));
    }
}
