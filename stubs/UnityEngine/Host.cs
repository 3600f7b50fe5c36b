// Stand-in for the Unity engine: what the host program calls to run the game's scripts, in
// place of the editor's scenes, the player loop, touch input and the physics engine.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

namespace UnityEngine
{
    public static class Host
    {
        // Every line the engine has to tell: scene loads, logs, URLs opened, quit, exceptions.
        public static Action<string> Output = Console.WriteLine;
        public static readonly List<string> errors = new List<string>();

        internal static void Say(string line) { Output?.Invoke(line); }

        public static void Scene(string name, Action build) { Engine.scenes[name] = build; }
        public static void Resource(string path, Func<Object> make) { Engine.resources[path] = make; }

        // Replaces the running scene at once, as the player does with the first scene.
        public static void Load(string scene) { Engine.SwitchScene(scene); }

        public static IEnumerable<GameObject> Roots { get { return Engine.roots.ToList(); } }

        public static void Frame() { Engine.Frame(); }
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / Engine.FrameTime); i > 0; i--) Engine.Frame();
        }

        // The key is down during the next frame only.
        public static void Key(KeyCode key)
        {
            Input.down.Add(key);
            Engine.Frame();
        }

        // A tap on a button does what its onClick wires, if it is shown and interactable.
        public static bool Click(GameObject go)
        {
            Button b = go.GetComponent<Button>();
            if (b == null || !go.activeInHierarchy || !b.interactable) return false;
            b.onClick.Invoke();
            return true;
        }

        public static void Down(GameObject go)
        {
            var data = new PointerEventData { position = go.transform.position };
            Engine.Pointer(go, m => (m as IPointerDownHandler)?.OnPointerDown(data));
        }

        public static void Up(GameObject go)
        {
            var data = new PointerEventData { position = go.transform.position };
            Engine.Pointer(go, m => (m as IPointerUpHandler)?.OnPointerUp(data));
        }

        public static void Drag(GameObject go, Vector2 screenPoint)
        {
            var data = new PointerEventData { position = screenPoint };
            Engine.Pointer(go, m => (m as IDragHandler)?.OnDrag(data));
        }

        public static void ApplicationPause(bool paused)
        {
            foreach (GameObject go in Engine.AllObjects().ToList())
                foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToList())
                    if (m.awoken && !m.destroyed) Engine.Send(m, "OnApplicationPause", paused);
        }

        // Standing in for the physics engine: a contact starts (enter, then stay every physics
        // step) and ends when the host parts the two.
        public static void Collide(GameObject a, GameObject b, Vector2 relativeVelocity)
        {
            var c = new Contact { a = a, b = b, velocity = relativeVelocity };
            Engine.contacts.Add(c);
            Engine.Collide(c, "OnCollisionEnter2D");
        }

        public static void Part(GameObject a, GameObject b)
        {
            Contact c = Engine.contacts.FirstOrDefault(x => !x.trigger && ((x.a == a && x.b == b) || (x.a == b && x.b == a)));
            if (c == null) c = new Contact { a = a, b = b };
            Engine.contacts.Remove(c);
            Engine.Collide(c, "OnCollisionExit2D");
        }

        public static void Enter(GameObject a, GameObject b)
        {
            Engine.contacts.Add(new Contact { a = a, b = b, trigger = true });
            Engine.Touch(a, b, "OnTriggerEnter2D");
        }

        public static void Stay(GameObject a, GameObject b) { Engine.Touch(a, b, "OnTriggerStay2D"); }

        public static void Exit(GameObject a, GameObject b)
        {
            Engine.contacts.RemoveAll(x => x.trigger && ((x.a == a && x.b == b) || (x.a == b && x.b == a)));
            Engine.Touch(a, b, "OnTriggerExit2D");
        }

        // Particles from the system on `from` hit `to`, while that system emits.
        public static void Particles(GameObject from, GameObject to, int count)
        {
            ParticleSystem system = from.GetComponent<ParticleSystem>();
            for (int i = 0; i < count && system != null && system.emissionRate > 0; i++)
            {
                Engine.SendAll(to, "OnParticleCollision", from);
                Engine.SendAll(from, "OnParticleCollision", to);
            }
        }

        // A fresh start: no objects, preferences, timers or axes; time runs at scale 1.
        public static void Reset()
        {
            foreach (GameObject root in Engine.roots.ToList()) Engine.DestroyNow(root);
            Engine.roots.Clear();
            Engine.keep.Clear();
            Engine.coroutines.Clear();
            Engine.invokes.Clear();
            Engine.contacts.Clear();
            Engine.doomed.Clear();
            Engine.loaded.Clear();
            Engine.pendingScene = null;
            Engine.pendingAsync = null;
            Engine.clock = Engine.fixedClock = 0;
            PlayerPrefs.DeleteAll();
            CrossPlatformInputManager.axes.Clear();
            Input.down.Clear();
            Time.timeScale = 1f;
            AudioListener.pause = false;
            Screen.width = 1280;
            Screen.height = 720;
            Application.platform = RuntimePlatform.Android;
            Application.loadedLevelName = "";
            errors.Clear();
        }
    }
}
