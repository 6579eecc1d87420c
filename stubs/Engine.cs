// A plain stand-in for the Unity engine: the frame, the physics step and the messages,
// in simulated time, driven by the host (example/). Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // What a player would see and hear, kept for the host to show.
        public static List<string> log = new List<string>();
        public static string scene;
        public static double time;
        static int frame;

        public static List<GameObject> objects = new List<GameObject>();
        internal static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static Dictionary<string, Object> resources = new Dictionary<string, Object>();
        internal static string nextScene;
        static List<Routine> routines = new List<Routine>();
        static Dictionary<GameObject, double> dying = new Dictionary<GameObject, double>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double until;
            public int frame;
        }

        // Forgets everything: objects, scenes, assets, time and input.
        public static void Reset()
        {
            Drop();
            scenes.Clear(); resources.Clear(); log.Clear(); Input.held.Clear(); Input.before.Clear();
            nextScene = scene = null; time = 0; frame = 0;
        }

        static void Drop()
        {
            foreach (var go in objects) go.destroyed = true;
            objects.Clear(); routines.Clear(); dying.Clear(); touching.Clear();
        }

        // Drops every object of the current scene and builds the scene registered under that name.
        public static void Open(string name)
        {
            Drop();
            scene = name;
            log.Add("scene " + name);
            scenes[name]();
        }

        public static void Step()
        {
            frame++;
            time += Time.deltaTime;
            var fresh = Live<MonoBehaviour>().Where(b => !b.started).ToList();
            foreach (var b in fresh)
                if (!b.awoken && b.gameObject.live) { b.awoken = true; Call(b, "Awake"); }
            foreach (var b in fresh)
                if (!b.started && b.gameObject.live) { b.started = true; Call(b, "Start"); }
            // One FixedUpdate and one physics pass run per frame, whereas Unity may run none or
            // several per frame.
            Each("FixedUpdate");
            Physics();
            Each("Update");
            foreach (var r in routines.ToList())
            {
                // Coroutines end here only when their object is destroyed; Unity also stops them
                // when the object is deactivated.
                if (r.owner.gameObject.destroyed) { routines.Remove(r); continue; }
                if (r.frame < frame && time >= r.until - 1e-6) Next(r);
            }
            foreach (var pair in dying.Where(d => d.Value <= time + 1e-6).ToList())
            {
                dying.Remove(pair.Key);
                if (pair.Key.destroyed) continue;
                pair.Key.destroyed = true;
                objects.Remove(pair.Key);
                Send(pair.Key, "OnDestroy", null, true);
                log.Add(pair.Key.name + " destroyed");
            }
            if (nextScene != null)
            {
                string name = nextScene;
                nextScene = null;
                Open(name);
            }
            Input.before = new HashSet<KeyCode>(Input.held);
        }

        // The components of that type on the scene's active objects, as they stand now.
        static List<T> Live<T>()
        {
            return objects.Where(o => o.live).SelectMany(o => o.components.OfType<T>()).ToList();
        }

        // Sends a per-frame message to each started, enabled behaviour whose object is still active.
        static void Each(string message)
        {
            foreach (var b in Live<MonoBehaviour>()) if (b.started && b.gameObject.live && b.enabled) Call(b, message);
        }

        internal static void Start(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Next(r);
        }

        internal static void Stop(MonoBehaviour owner)
        {
            routines.RemoveAll(r => r.owner == owner);
        }

        static void Next(Routine r)
        {
            if (!r.body.MoveNext()) { routines.Remove(r); return; }
            r.frame = frame;
            r.until = time + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
        }

        internal static void Destroy(GameObject go, float t)
        {
            double at = time + t;
            dying[go] = dying.TryGetValue(go, out double before) ? Math.Min(before, at) : at;
        }

        static void Physics()
        {
            foreach (var rb in Live<Rigidbody2D>())
            {
                rb.velocity += rb.force * Time.fixedDeltaTime;
                rb.force = Vector2.zero;
                rb.transform.position += (Vector3)(rb.velocity * Time.fixedDeltaTime);
            }
            var boxes = Live<BoxCollider2D>();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    BoxCollider2D a = boxes[i], b = boxes[j];
                    Vector3 pa = a.transform.position, pb = b.transform.position;
                    // Solid boxes only get messages here and are never pushed apart, and no
                    // Rigidbody2D is needed for any message, unlike Unity.
                    if (a.gameObject == b.gameObject || Math.Abs(pa.x - pb.x) >= (a.size.x + b.size.x) / 2
                        || Math.Abs(pa.y - pb.y) >= (a.size.y + b.size.y) / 2) continue;
                    now.Add((a, b));
                    if (!touching.Add((a, b))) continue;
                    if (a.isTrigger || b.isTrigger)
                    {
                        Send(a.gameObject, "OnTriggerEnter2D", b);
                        Send(b.gameObject, "OnTriggerEnter2D", a);
                    }
                    else
                    {
                        Send(a.gameObject, "OnCollisionEnter2D", new Collision2D(b.gameObject));
                        Send(b.gameObject, "OnCollisionEnter2D", new Collision2D(a.gameObject));
                    }
                }
            foreach (var (a, b) in touching.Where(p => !now.Contains(p)).ToList())
            {
                touching.Remove((a, b));
                if (!a.isTrigger && !b.isTrigger) continue;
                Send(a.gameObject, "OnTriggerExit2D", b);
                Send(b.gameObject, "OnTriggerExit2D", a);
            }
        }

        // Calls the message by name on every behaviour of the object, public or private, as Unity does.
        internal static void Send(GameObject go, string message, object arg, bool dead = false)
        {
            if (!go.live && !dead) return;
            foreach (var b in go.components.OfType<MonoBehaviour>().ToList()) Call(b, message, arg);
        }

        static void Call(MonoBehaviour b, string message, object arg = null)
        {
            var m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { arg }, null);
        }
    }
}
