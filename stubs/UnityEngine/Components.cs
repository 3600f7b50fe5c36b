// Stand-in for the Unity engine: the components the game's scripts read and write, as plain
// state. Nothing here simulates, plays or draws; the host and the scripts set every value.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        // A blank sprite is one unit square, scaled by the object.
        public Bounds bounds
        {
            get { return new Bounds(new Vector3(Mathf.Abs(transform.localScale.x), Mathf.Abs(transform.localScale.y), 0f)); }
        }
    }

    public class LineRenderer : Renderer
    {
        public Vector3[] positions = new Vector3[2];
        public void SetPosition(int index, Vector3 position) { positions[index] = position; }
    }

    public class ParticleSystem : Component
    {
        public float startLifetime = 5f;
        public float startSize = 1f;
        public float emissionRate = 10f;
    }

    public class ParticleSystemRenderer : Renderer { }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool isKinematic;
        public float mass = 1f;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D { }

    public class PolygonCollider2D : Collider2D { }

    public struct JointMotor2D
    {
        public float motorSpeed;
    }

    public struct JointTranslationLimits2D
    {
        public float min;
        public float max;
    }

    public class Joint2D : Behaviour
    {
        public Rigidbody2D connectedBody;
        public bool enableCollision;
    }

    public class AnchoredJoint2D : Joint2D
    {
        public Vector2 anchor;
        public Vector2 connectedAnchor;
    }

    public class HingeJoint2D : AnchoredJoint2D
    {
        public JointMotor2D motor;
    }

    public class SliderJoint2D : AnchoredJoint2D
    {
        public JointMotor2D motor;
        public JointTranslationLimits2D limits;
    }

    public class WheelJoint2D : AnchoredJoint2D
    {
        public JointMotor2D motor;
    }

    public class DistanceJoint2D : AnchoredJoint2D
    {
        public float distance = 1f;
    }

    public struct ContactPoint2D
    {
        public Vector2 point;
    }

    // One side of a contact the host reports, as the other side sees it.
    public class Collision2D
    {
        public Collider2D collider { get; private set; }
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
        public ContactPoint2D[] contacts { get; private set; }
        public Vector2 relativeVelocity { get; private set; }

        internal Collision2D(Collider2D other, Vector2 point, Vector2 relativeVelocity)
        {
            collider = other;
            // Each contact here has exactly one point, where the host puts it; Unity may report
            // several.
            contacts = new[] { new ContactPoint2D { point = point } };
            this.relativeVelocity = relativeVelocity;
        }
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }
        public AudioClip(string name, float length) { this.name = name; this.length = length; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        public bool loop;
        // As in the engine, a source plays each time its object is shown, unless this is off.
        public bool playOnAwake = true;
        public float pitch = 1f;
        bool playing;
        double playedAt;

        // A clip counts as playing for its length (for ever when looped), until Stop.
        public bool isPlaying
        {
            get { return playing && (loop || clip == null || Engine.realClock - playedAt < clip.length); }
        }
        public void Play() { playing = true; playedAt = Engine.realClock; }
        public void Stop() { playing = false; }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class AnimationClip : Object
    {
        public float length { get; private set; }
        public AnimationClip(string name, float length) { this.name = name; this.length = length; }
    }

    public class Animation : Behaviour
    {
        public AnimationClip clip;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Play sets isPlaying for good, whatever the clip's length; in Unity it turns false once a
        /// non-looping clip ends.
        /// </summary>
        public bool Play() { isPlaying = true; return true; }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal string scene;
        public bool allowSceneActivation = true;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }

    public static class Resources
    {
        public static Object Load(string path) { return Engine.Load(path); }
        public static Object Load(string path, System.Type type)
        {
            Object o = Engine.Load(path);
            return type.IsInstanceOfType(o) ? o : null;
        }
        public static T Load<T>(string path) where T : Object { return Engine.Load(path) as T; }
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static int targetFrameRate = -1;
        public static string loadedLevelName { get; internal set; } = "";

        public static void LoadLevel(string name) { Engine.pendingScene = name; }
        public static AsyncOperation LoadLevelAsync(string name)
        {
            var op = new AsyncOperation { scene = name };
            Engine.pendingAsync = op;
            return op;
        }
        /// <summary>
        /// Quit and OpenURL only pass a line to Host.Say; in Unity, Quit closes the player and
        /// OpenURL opens the link.
        /// </summary>
        public static void Quit() { Host.Say("quit"); }
        public static void OpenURL(string url) { Host.Say("open url: " + url); }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(string sceneName) { return Application.LoadLevelAsync(sceneName); }
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    // The game imports this namespace and UnityEngine.SocialPlatforms and uses nothing from them;
    // this type makes both exist.
    public class GameCenterPlatform { }
}
