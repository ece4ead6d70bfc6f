// A stand-in for the Unity engine, not Unity: game objects, their components and behaviours.
// It holds only what the scripts call, and the few members through which a host plays the engine's part.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag;

        internal List<Component> components = new List<Component>();
        private bool active = true;

        // a new object belongs to the current scene
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.sceneObjects.Add(this);
        }

        public Transform transform
        {
            get { return GetComponent<Transform>(); }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public void SetActive(bool value)
        {
            // No OnEnable or OnDisable is sent here, unlike Unity.
            active = value;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T)
                {
                    return (T)component;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        // calls methodName on each behaviour that has it, as the engine sends OnTriggerEnter2D and the other messages
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour)
                {
                    ((MonoBehaviour)component).Call(methodName, value);
                }
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        // turns it by angle degrees about axis through point: its position about point, its euler angles about axis
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            float length = (float)Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
            Vector3 k = new Vector3(axis.x / length, axis.y / length, axis.z / length);
            Vector3 v = new Vector3(position.x - point.x, position.y - point.y, position.z - point.z);
            float cos = (float)Math.Cos(angle * Math.PI / 180);
            float sin = (float)Math.Sin(angle * Math.PI / 180);
            float along = (k.x * v.x + k.y * v.y + k.z * v.z) * (1 - cos);

            position = new Vector3(
                point.x + v.x * cos + (k.y * v.z - k.z * v.y) * sin + k.x * along,
                point.y + v.y * cos + (k.z * v.x - k.x * v.z) * sin + k.y * along,
                point.z + v.z * cos + (k.x * v.y - k.y * v.x) * sin + k.z * along);
            eulerAngles = new Vector3(eulerAngles.x + k.x * angle, eulerAngles.y + k.y * angle, eulerAngles.z + k.z * angle);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started = false;

        // calls methodName once time seconds of game time have passed
        public void Invoke(string methodName, float time)
        {
            Engine.AddInvocation(this, methodName, time);
        }

        // calls a method of the behaviour by its name, private ones too, as the engine does
        internal void Call(string methodName, object value)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A missing method is skipped silently here, whereas Unity reports an error when
            // SendMessage finds no receiver or Invoke finds no method.
            if (method == null)
            {
                return;
            }

            if (method.GetParameters().Length == 0)
            {
                method.Invoke(this, null);
            }

            else
            {
                method.Invoke(this, new object[] { value });
            }
        }
    }
}
