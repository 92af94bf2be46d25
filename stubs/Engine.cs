// Stand-in for the Unity engine: its own part, not Unity API. The example and the tests drive it: the scene,
// frames with physics contacts, input, time and scene loading, as the engine runs them for the scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal const int FramesPerSecond = 50;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static readonly HashSet<string> pressed = new HashSet<string>();
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static int frames;
        internal static string active, requested;
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float at)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
        static HashSet<(BoxCollider, BoxCollider)> contacts = new HashSet<(BoxCollider, BoxCollider)>();

        // A fresh play: an empty active scene of that name, time 0, nothing pressed or held.
        public static void Play(string sceneName)
        {
            Load(sceneName);
            doomed.Clear();
            pressed.Clear();
            held.Clear();
            frames = 0;
        }

        // An asset outside the scene: its components get no messages; Instantiate puts copies of it into the scene.
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            objects.Remove(prefab);
            return prefab;
        }

        public static void Press(string button) => pressed.Add(button);

        public static void Hold(KeyCode key) => held.Add(key);

        public static void Release(KeyCode key) => held.Remove(key);

        public static void Run(float seconds)
        {
            for (var end = Time.time + seconds; Time.time < end;)
            {
                Frame();
            }
        }

        // One frame, in Unity's order: Start, one physics step, Update, coroutines, then the end of the frame.
        public static void Frame()
        {
            foreach (var script in Scripts().Where(s => !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            Step();
            foreach (var script in Scripts().Where(s => s.started))
            {
                Send(script, "Update");
            }
            var due = routines.FindAll(r => !r.owner.destroyed && Time.time >= r.at);
            routines.RemoveAll(r => r.owner.destroyed || Time.time >= r.at);
            due.ForEach(r => Resume(r.owner, r.routine));

            foreach (var obj in doomed)
            {
                if (obj is GameObject gameObject)
                {
                    objects.Remove(gameObject);
                    Kill(gameObject);
                }
                else if (obj is Component component)
                {
                    component.gameObject.components.Remove(component);
                }
                obj.destroyed = true;
            }
            doomed.Clear();
            if (requested != null)
            {
                Load(requested);
            }
            pressed.Clear();
            frames++;
        }

        internal static IEnumerable<Component> Components() => objects.SelectMany(g => g.components);

        static List<MonoBehaviour> Scripts() => Components().OfType<MonoBehaviour>().ToList();

        // Every pair of overlapping boxes: trigger messages where either is a trigger, else a collision on first contact.
        static void Step()
        {
            var colliders = Components().OfType<BoxCollider>().ToList();
            var touching = new HashSet<(BoxCollider, BoxCollider)>();
            for (var i = 0; i < colliders.Count; i++)
            {
                for (var j = i + 1; j < colliders.Count; j++)
                {
                    BoxCollider a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || !Overlap(a, b))
                    {
                        continue;
                    }
                    touching.Add((a, b));
                    var first = !contacts.Contains((a, b));
                    if (a.isTrigger || b.isTrigger)
                    {
                        if (first)
                        {
                            Touch(a.gameObject, "OnTriggerEnter", b, b.gameObject, a);
                        }
                        Touch(a.gameObject, "OnTriggerStay", b, b.gameObject, a);
                    }
                    else if (first)
                    {
                        Touch(a.gameObject, "OnCollisionEnter", new Collision(b.gameObject), b.gameObject, new Collision(a.gameObject));
                    }
                }
            }
            contacts = touching;
        }

        static bool Overlap(BoxCollider a, BoxCollider b)
        {
            Vector3 distance = a.transform.position - b.transform.position, reach = a.size + b.size;
            return MathF.Abs(distance.x) * 2 < reach.x && MathF.Abs(distance.y) * 2 < reach.y && MathF.Abs(distance.z) * 2 < reach.z;
        }

        static void Touch(GameObject a, string message, object forA, GameObject b, object forB)
        {
            a.components.ToList().ForEach(c => Send(c, message, forA));
            b.components.ToList().ForEach(c => Send(c, message, forB));
        }

        // Calls the script's method of that name, private ones included, as Unity finds its messages.
        internal static void Send(Component component, string message, params object[] args)
        {
            if (component is MonoBehaviour)
            {
                var method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }

        // Runs the routine up to its next yield; a WaitForSeconds holds it until that much time has passed.
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
            }
        }

        static void Load(string sceneName)
        {
            objects.ForEach(Kill);
            objects.Clear();
            routines.Clear();
            contacts.Clear();
            active = sceneName;
            requested = null;
        }

        static void Kill(GameObject gameObject)
        {
            gameObject.destroyed = true;
            gameObject.components.ForEach(c => c.destroyed = true);
        }
    }
}
