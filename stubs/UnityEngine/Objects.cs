// Stand-in for the Unity engine: game objects and their components, only what the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity, which finds only active objects, this stub matches any object of the loaded
    /// level by name, and the first one made wins.
    /// </summary>
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        // The live objects of the loaded level, in the order they were made.
        public static readonly List<GameObject> objects = new List<GameObject>();

        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this, name = name };
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name)
        {
            return objects.Find(o => o.name == name);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }
        public GUITexture guiTexture { get { return gameObject.guiTexture; } }
        public GUIText guiText { get { return gameObject.guiText; } }
        public AudioSource audio { get { return gameObject.audio; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public bool started;

        /// <summary>
        /// Unity's StartCoroutine returns a Coroutine, while this one returns nothing; as in Unity,
        /// the routine runs at once up to its first yield.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(routine);
        }
    }

    public class Texture : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void Play()
        {
            Console.WriteLine(name + ": Play " + clip?.name);
        }

        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine(name + ": PlayOneShot " + clip?.name);
        }
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

        // Position and scale are fractions of the screen; pixelInset adds pixels to them.
        public Rect GetScreenRect()
        {
            return new Rect(transform.position.x * Screen.width + pixelInset.x,
                transform.position.y * Screen.height + pixelInset.y,
                transform.localScale.x * Screen.width + pixelInset.width,
                transform.localScale.y * Screen.height + pixelInset.height);
        }

        public bool HitTest(Vector2 point)
        {
            return GetScreenRect().Contains(point);
        }
    }

    public class GUIText : Behaviour
    {
        public string text;
        public Vector2 pixelOffset;
        public int fontSize;
    }
}
