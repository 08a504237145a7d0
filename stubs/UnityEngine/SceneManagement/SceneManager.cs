// Plain stand-in for the Unity engine, not Unity's code: the build's scene list and the player loop.
// Load and Frame are its only additions to Unity's surface: the host (example/ and tests/) calls them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.AI;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The build's scene list: each scene's name and the code that builds its objects.</summary>
        public static List<(string name, Action build)> scenes = new List<(string, Action)>();
        public static string activeSceneName { get { return current < 0 ? null : scenes[current].name; } }

        internal static int current = -1, pending = -1;
        internal class Routine { public MonoBehaviour owner; public IEnumerator steps; public float due; public int frame; }
        static List<Routine> routines = new List<Routine>();
        internal static List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static List<(Object obj, float due)> destroys = new List<(Object, float)>();

        internal static int IndexOf(string name) { return scenes.FindIndex(s => s.name == name); }

        public static void Load(string name) { Load(IndexOf(name)); }

        /// <summary>Destroys the old scene's objects, builds the new one, then wakes its active objects.</summary>
        public static void Load(int index)
        {
            foreach (var g in GameObject.all.ToList()) DestroyNow(g);
            routines.Clear();
            invokes.Clear();
            destroys.Clear();
            Time.timeSinceLevelLoad = 0f;
            current = index;
            scenes[index].build();
            Awaken();
        }

        /// <summary>Advances one frame of the given length, in Unity's order.</summary>
        public static void Frame(float length)
        {
            Time.frameCount++;
            Time.deltaTime = length * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.timeSinceLevelLoad += Time.deltaTime;
            Awaken();
            foreach (var mb in Behaviours())
                if (!mb.started && mb.enabled && Live(mb)) { mb.started = true; mb.Call("Start"); }
            foreach (var mb in Behaviours())
                if (mb.started && mb.enabled && Live(mb)) mb.Call("Update");
            foreach (var agent in Object.FindObjectsOfType<NavMeshAgent>())
                if (agent.enabled) agent.Move(Time.deltaTime);
            foreach (var call in invokes.Where(i => i.due <= Time.time).ToList())
            {
                invokes.Remove(call);
                if (call.owner) call.owner.Call(call.method);
            }
            foreach (var r in routines.Where(r => r.frame < Time.frameCount && r.due <= Time.time).ToList())
            {
                routines.Remove(r);
                if (r.owner) Resume(r);
            }
            foreach (var d in destroys.Where(d => d.due <= Time.time).ToList())
            {
                destroys.Remove(d);
                if (d.obj is GameObject g) DestroyNow(g);
                else if (d.obj is Component c && c) { c.destroyed = true; c.gameObject.components.Remove(c); }
            }
            if (pending >= 0)
            {
                int index = pending;
                pending = -1;
                Load(index);
            }
        }

        /// <summary>Runs a coroutine to its next yield; WaitForSeconds waits scaled time, anything else one frame.</summary>
        internal static void Resume(Routine r)
        {
            if (!r.steps.MoveNext()) return;
            r.frame = Time.frameCount;
            r.due = Time.time + (r.steps.Current is WaitForSeconds w ? w.seconds : 0f);
            routines.Add(r);
        }

        internal static void Stop(MonoBehaviour owner) { routines.RemoveAll(r => r.owner == owner); }

        static MonoBehaviour[] Behaviours() { return Object.FindObjectsOfType<MonoBehaviour>(); }

        /// <summary>Calls Awake once on each component of an active object.</summary>
        static void Awaken()
        {
            foreach (var mb in Behaviours())
                if (!mb.awoken && Live(mb)) { mb.awoken = true; mb.Call("Awake"); }
        }

        static bool Live(MonoBehaviour mb) { return mb && mb.gameObject.activeInHierarchy; }

        static void DestroyNow(GameObject g)
        {
            if (!g) return;
            foreach (var child in g.transform.children.ToList()) DestroyNow(child.gameObject);
            g.transform.SetParent(null);
            g.destroyed = true;
            foreach (var c in g.components) c.destroyed = true;
            GameObject.all.Remove(g);
        }
    }
}
