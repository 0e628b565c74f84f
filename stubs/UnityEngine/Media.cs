// Stand-in for the Unity engine's UI, sound and animation (not the engine itself): the sound
// device prints what starts and stops, and nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class AudioSource : MonoBehaviour
    {
        public AudioClip clip;
        public bool loop;
        bool playing;

        public void Play()
        {
            playing = true;
            Console.WriteLine("Sound: play " + clip?.name + (loop ? " (loop)" : ""));
        }

        public void PlayOneShot(AudioClip clip) => Console.WriteLine("Sound: play " + clip?.name);

        public void Stop()
        {
            if (playing) Console.WriteLine("Sound: stop " + clip?.name);
            playing = false;
        }
    }

    public class Animation : MonoBehaviour
    {
        public void Play() { }
    }
}

namespace UnityEngine.UI
{
    public class VertexHelper
    {
        readonly List<Vector3> vertices = new List<Vector3>();
        public int currentVertCount => vertices.Count;
        public void AddVert(Vector3 position) => vertices.Add(position);
        public void Clear() => vertices.Clear();
    }

    public class Graphic : MonoBehaviour
    {
        // The quad of the graphic's rect, centred on its pivot.
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            var size = GetComponent<RectTransform>()?.sizeDelta ?? new Vector2();
            vh.Clear();
            foreach (var (x, y) in new[] { (-1, -1), (-1, 1), (1, 1), (1, -1) })
                vh.AddVert(new Vector3(x * size.x / 2, y * size.y / 2, 0));
        }
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }
}
