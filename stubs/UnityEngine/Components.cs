// A stand-in for the Unity engine, not Unity: the components the scripts use.
// No physics, rendering or sound: a velocity is stored, not integrated, and contacts are sent by the host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RigidbodyType2D
    {
        Dynamic,
        Kinematic
    }

    [Flags]
    public enum RigidbodyConstraints2D
    {
        FreezePositionX = 1,
        FreezeRotation = 4
    }

    public class Rigidbody2D : Component
    {
        /// <summary>
        /// This is a Vector3 here, while Unity's Rigidbody2D.velocity is a Vector2.
        /// </summary>
        public Vector3 velocity;
        public RigidbodyType2D bodyType;
        public RigidbodyConstraints2D constraints;
    }

    public class Collider2D : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
    }

    // a contact as the engine hands it to OnCollisionEnter2D and the others: gameObject is the other object
    public class Collision2D
    {
        public GameObject gameObject;

        public Collision2D(GameObject otherGameObject)
        {
            gameObject = otherGameObject;
        }
    }

    public class Animator : Component
    {
        private Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }

        public bool GetBool(string name)
        {
            return parameters.GetValueOrDefault(name);
        }
    }

    public class AudioSource : Component
    {
        private bool playing = true;

        public bool isPlaying
        {
            get { return playing; }
        }

        public void Stop()
        {
            playing = false;
        }
    }
}
