// The host side of the Unity stand-in: what the engine itself does between the scripts' calls.
// It runs frames, holds keys down and drops a scene's objects; contacts and touches are delivered
// by the caller through SendMessage and the scripts' pointer handlers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static double time;

        // One frame: Awake then Start on scripts not yet started, Update on the enabled scripts of
        // active objects, then the coroutines whose wait is over.
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            var scripts = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var s in scripts.Where(s => !s.awoken)) { s.awoken = true; Call(s, "Awake"); }
            foreach (var s in scripts.Where(s => !s.started && s.enabled)) { s.started = true; Call(s, "Start"); }
            foreach (var s in scripts.Where(s => s.enabled && s.gameObject.activeInHierarchy)) Call(s, "Update");
            foreach (var s in scripts) s.ResumeCoroutines();
            Input.released.Clear();
        }

        public static void Press(KeyCode key) => Input.held.Add(key);

        public static void Release(KeyCode key)
        {
            Input.held.Remove(key);
            Input.released.Add(key);
        }

        // Drops every object for a fresh scene; a dropped object counts as inactive.
        public static void NewScene()
        {
            foreach (var o in objects) o.dropped = true;
            objects.Clear();
            Input.held.Clear();
            Input.released.Clear();
        }

        internal static void Call(MonoBehaviour script, string methodName, params object[] args)
        {
            var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null || method.GetParameters().Length != args.Length) return;
            try { method.Invoke(script, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }
    }
}
