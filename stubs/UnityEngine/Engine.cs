// A stand-in for the Unity engine, not Unity: the frame loop, input, time and the small static helpers the scripts call.
// The host plays the engine's part: it runs the frames, sets the input and sends the contacts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Engine
    {
        // the objects of the current scene
        internal static List<GameObject> sceneObjects = new List<GameObject>();

        private static float time = 0f;
        private static List<Invocation> invocations = new List<Invocation>();

        // one frame over the objects of the current scene
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;

            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in sceneObjects)
            {
                if (gameObject.activeSelf)
                {
                    foreach (Component component in gameObject.components)
                    {
                        if (component is MonoBehaviour)
                        {
                            behaviours.Add((MonoBehaviour)component);
                        }
                    }
                }
            }

            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start", null);
                }
            }

            foreach (MonoBehaviour behaviour in behaviours)
            {
                // a scene loaded in this frame has destroyed the objects before it
                if (sceneObjects.Contains(behaviour.gameObject))
                {
                    behaviour.Call("Update", null);
                }
            }

            foreach (Invocation invocation in invocations.ToArray())
            {
                if (invocation.time <= time)
                {
                    invocations.Remove(invocation);
                    if (sceneObjects.Contains(invocation.behaviour.gameObject))
                    {
                        invocation.behaviour.Call(invocation.methodName, null);
                    }
                }
            }

            Input.KeepFrame();
        }

        internal static void AddInvocation(MonoBehaviour behaviour, string methodName, float delay)
        {
            Invocation invocation = new Invocation();
            invocation.behaviour = behaviour;
            invocation.methodName = methodName;
            invocation.time = time + delay;
            invocations.Add(invocation);
        }

        private class Invocation
        {
            public MonoBehaviour behaviour;
            public string methodName;
            public float time;
        }
    }

    public static class Input
    {
        private static Dictionary<string, float> axes = new Dictionary<string, float>();
        private static Dictionary<string, float> axesBefore = new Dictionary<string, float>();

        // the stand-in's keyboard and gamepad: a button is an axis held at 1 and released at 0
        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        public static float GetAxisRaw(string axisName)
        {
            // An axis that was never set reads 0 here, whereas Unity throws for an axis not
            // defined in its input settings.
            return axes.GetValueOrDefault(axisName);
        }

        public static bool GetButton(string buttonName)
        {
            return GetAxisRaw(buttonName) != 0;
        }

        public static bool GetButtonDown(string buttonName)
        {
            return GetButton(buttonName) && axesBefore.GetValueOrDefault(buttonName) == 0;
        }

        public static bool GetButtonUp(string buttonName)
        {
            return !GetButton(buttonName) && axesBefore.GetValueOrDefault(buttonName) != 0;
        }

        // keeps the frame's input, so that a button is down or up only in the frame in which it changed
        internal static void KeepFrame()
        {
            axesBefore = new Dictionary<string, float>(axes);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        // raised by Quit; the process goes on
        public static event Action quitting;

        public static void Quit()
        {
            if (quitting != null)
            {
                quitting();
            }
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up
        {
            get { return new Vector3(0f, 1f, 0f); }
        }
    }
}
