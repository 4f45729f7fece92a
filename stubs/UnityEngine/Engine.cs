// Stand-in for the Unity engine's player loop, run by the host: each frame wakes and starts new
// scripts, updates them, calls what they invoked, then sends the 2D physics messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour behaviour, string method, float time)> invokes =
            new List<(MonoBehaviour, string, float)>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        internal static int scene;

        // The active objects of the scene, as the screen shows them.
        public static List<GameObject> Objects => objects.Where(o => o.activeInHierarchy).ToList();

        // An object kept out of the scene, for Instantiate to copy.
        public static GameObject Prefab(string name) => new GameObject(name) { prefab = true };

        /// <summary>
        /// The new scene is built and woken at once, while Unity's LoadScene finishes loading at
        /// the start of the next frame.
        /// </summary>
        internal static void Load(Action build)
        {
            scene++;
            objects.Clear();
            invokes.Clear();
            doomed.Clear();
            touching.Clear();
            build();
            Wake();
        }

        public static void Frame()
        {
            Time.Step();
            Wake();
            foreach (MonoBehaviour behaviour in Behaviours())
                if (!behaviour.started && behaviour.enabled && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            foreach (MonoBehaviour behaviour in Behaviours())
                if (behaviour.enabled && behaviour.gameObject.activeInHierarchy) Call(behaviour, "Update");
            foreach (var invoke in invokes.Where(i => i.time <= Time.time).ToList())
            {
                invokes.Remove(invoke);
                if (invoke.behaviour.gameObject.alive) Call(invoke.behaviour, invoke.method);
            }
            Physics();
            foreach (GameObject obj in doomed.ToList()) Remove(obj);
            doomed.Clear();
        }

        public static void Quit()
        {
            foreach (MonoBehaviour behaviour in Behaviours()) Call(behaviour, "OnApplicationQuit");
        }

        internal static void Wake()
        {
            foreach (MonoBehaviour behaviour in Behaviours())
                if (!behaviour.awoken)
                {
                    behaviour.awoken = true;
                    Call(behaviour, "Awake");
                }
        }

        static List<MonoBehaviour> Behaviours() =>
            Objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        // Calls a message by name, private or public; an exception is printed and the frame goes on.
        internal static bool Call(MonoBehaviour behaviour, string method, object argument = null)
        {
            MethodInfo info = behaviour.GetType().GetMethod(method,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info == null) return false;
            try
            {
                info.Invoke(behaviour, info.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (Exception e)
            {
                Exception error = e is TargetInvocationException ? e.InnerException : e;
                Debug.Log(error.GetType().Name + ": " + error.Message + " in " + behaviour.GetType().Name + "." + method);
            }
            return true;
        }

        static void Send(GameObject obj, string method, object argument)
        {
            foreach (MonoBehaviour behaviour in obj.components.OfType<MonoBehaviour>().ToList())
                Call(behaviour, method, argument);
        }

        // Every pair of active colliders that begins to overlap gets its trigger or collision message.
        static void Physics()
        {
            // Any pair of colliders gets messages here, while Unity sends contact messages only
            // when one of the pair has a Rigidbody2D; no stay or exit messages are sent.
            List<Collider2D> colliders = Objects.SelectMany(o => o.components.OfType<Collider2D>())
                .Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (!a.Overlaps(b)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b)) || touching.Contains((b, a))) continue;
                    if (a.isTrigger || b.isTrigger)
                    {
                        Send(a.gameObject, "OnTriggerEnter2D", b);
                        Send(b.gameObject, "OnTriggerEnter2D", a);
                    }
                    else
                    {
                        Send(a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
                        Send(b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
                    }
                }
            touching = now;
        }

        /// <summary>
        /// No OnDestroy or OnDisable message is sent, unlike Unity.
        /// </summary>
        static void Remove(GameObject obj)
        {
            obj.destroyed = true;
            objects.Remove(obj);
            obj.transform.parent = null;
            foreach (Transform child in obj.transform.children.ToList()) Remove(child.gameObject);
        }
    }
}
