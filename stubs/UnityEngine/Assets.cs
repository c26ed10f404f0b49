// Stand-in for Unity's asset and media types the scripts touch: Sprite, Texture2D, Font, AudioClip,
// AudioSource, SpriteRenderer, Animation (with clips and events) and Resources.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture2D : Object
    {
        private Color[] pixels;

        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        public int width { get; }

        public int height { get; }

        public void SetPixel(int x, int y, Color color)
        {
            if (pixels == null) pixels = new Color[width * height];
            pixels[y * width + x] = color;
        }

        /// <summary>For the tests: the colour last set at (x, y), clear when none.</summary>
        public Color GetPixel(int x, int y) { return pixels == null ? new Color(0, 0, 0, 0) : pixels[y * width + x]; }

        public void Apply() { }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }

        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, rect = rect };
        }
    }

    public class Font : Object { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        /// <summary>Nothing audible here.</summary>
        public void PlayOneShot(AudioClip clip) { }
    }

    public class SpriteRenderer : Component
    {
        [SerializeField] private Color m_Color = Color.white;

        public Color color { get { return m_Color; } set { m_Color = value; } }
    }

    public static class Resources
    {
        /// <summary>No asset is shipped: null, as Unity gives for a missing one.</summary>
        public static T Load<T>(string path) where T : Object { return null; }
    }

    public class AnimationEvent
    {
        public string functionName { get; set; }

        public float time { get; set; }
    }

    public class AnimationClip : Object
    {
        internal readonly List<AnimationEvent> events = new List<AnimationEvent>();

        public void AddEvent(AnimationEvent evt) { events.Add(evt); }
    }

    public class Animation : Behaviour
    {
        [SerializeField] private List<AnimationClip> m_Clips = new List<AnimationClip>();
        [SerializeField] private List<string> m_ClipNames = new List<string>();

        public void AddClip(AnimationClip clip, string newName)
        {
            m_Clips.Add(clip);
            m_ClipNames.Add(newName);
        }

        /// <summary>
        /// Plays at once: each event of the clip calls its method on every script of this object.
        /// False (and nothing happens) when the object is inactive or has no clip of that name.
        /// </summary>
        public bool Play(string animation)
        {
            int i = m_ClipNames.LastIndexOf(animation);
            if (i < 0 || !gameObject.activeInHierarchy) return false;
            foreach (AnimationEvent e in m_Clips[i].events.OrderBy(e => e.time).ToList())
                EngineLoop.SendEvent(gameObject, e.functionName);
            return true;
        }
    }
}
