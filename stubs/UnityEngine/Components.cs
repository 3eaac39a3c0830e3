// Stand-in for the Unity engine: the built-in components and assets that the scripts use.
// Nothing is drawn or heard: a played clip or sound is reported on the console.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GUIElement : Behaviour
    {
        /// <summary>
        /// True where the screen point lies in the element's rectangle: centred at its viewport position, sized by its scale.
        /// </summary>
        public bool HitTest(Vector3 screenPosition)
        {
            var centre = transform.position;
            var scale = transform.localScale;
            float width = scale.x * Screen.width, height = scale.y * Screen.height;
            return width > 0 && height > 0
                && Math.Abs(screenPosition.x - centre.x * Screen.width) <= width / 2
                && Math.Abs(screenPosition.y - centre.y * Screen.height) <= height / 2;
        }
    }

    public class GUITexture : GUIElement
    {
        public Texture texture { get; set; }

        public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);

        public override string ToString() => $"{name} (GUITexture: texture {texture?.name ?? "none"}, enabled {enabled}, color {color})";
    }

    public class GUIText : GUIElement
    {
        public string text { get; set; } = "";

        public Color color { get; set; } = Color.white;

        public override string ToString() => $"{name} (GUIText: \"{text}\", color {color})";
    }

    public class Animation : Behaviour
    {
        string clip;
        int playedFrame = -1;

        public bool Play() => Play(null);

        /// <summary>Clips are blank placeholders: one plays until the host's next frame.</summary>
        public bool Play(string animation)
        {
            clip = animation;
            playedFrame = Time.frameCount;
            Console.WriteLine(animation == null ? $"{name} plays its animation" : $"{name} plays animation {animation}");
            // Always true here; Unity returns false when there is no clip to play.
            return true;
        }

        public bool IsPlaying(string name) => clip == name && playedFrame == Time.frameCount;

        public override string ToString() => $"{name} (Animation: last played {(playedFrame < 0 ? "nothing" : clip ?? "its default clip")})";
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetInteger(string name, int value) => parameters[name] = value;

        public void SetBool(string name, bool value) => parameters[name] = value;

        public override string ToString() =>
            $"{name} (Animator: enabled {enabled}{string.Concat(parameters.Select(p => $", {p.Key} {p.Value}"))})";
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        public void Play() => Console.WriteLine(clip == null ? $"{name} plays a sound" : $"{name} plays sound {clip.name}");

        public override string ToString() => $"{name} (AudioSource: clip {clip?.name ?? "none"})";
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }

        /// <summary>
        /// Defaults to false here and does nothing; in Unity a Rigidbody's useGravity defaults to
        /// true and pulls the body down.
        /// </summary>
        public bool useGravity { get; set; }

        /// <summary>One physics step of 0.02 s on a mass of 1.</summary>
        public void AddForce(Vector3 force) => velocity = velocity + force * 0.02f;

        public override string ToString() => $"{name} (Rigidbody: velocity {velocity}, gravity {useGravity})";
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public Collision(GameObject other) => gameObject = other;

        public GameObject gameObject { get; }
    }

    public class Collision2D
    {
        public Collision2D(GameObject other) => gameObject = other;

        public GameObject gameObject { get; }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = Color.white;

        public override string ToString() => $"{name} (SpriteRenderer: enabled {enabled}, color {color})";
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";

        public override string ToString() => $"{name} (TextMesh: \"{text}\")";
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Material : Object
    {
        public Color color { get; set; } = Color.white;

        public Texture mainTexture { get; set; }

        public override string ToString() => $"{name} (Material: color {color}, texture {mainTexture?.name ?? "none"})";
    }

    public class AudioClip : Object
    {
    }

    public class GUIStyle
    {
    }
}
