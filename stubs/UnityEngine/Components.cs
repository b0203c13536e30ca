// Stand-in for Unity, the host engine, which is not rebuilt here: the component classes, with only
// the members that src/ and the player call. With no speaker, audio prints what it would play.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        private bool isEnabled = true;
        // Which messages the host has sent: Awake, OnEnable without its OnDisable yet, Start.
        internal bool awoken, enabledSent, started;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value)
                {
                    return;
                }
                isEnabled = value;
                if (!value)
                {
                    Host.Disable(this);
                }
                else if (gameObject.activeInHierarchy)
                {
                    Host.Enable(this);
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Host.StartCoroutine(this, routine);
        }

        public void StopAllCoroutines()
        {
            Host.StopCoroutines(this);
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// A plain field: unlike Unity, where position is in world space and a child moves with its
        /// parent, nothing here combines it with the parent's, and SetParent leaves it as it was.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        private Transform parentTransform;
        private readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value); }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public void SetParent(Transform newParent)
        {
            bool wasActive = gameObject.activeInHierarchy;
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
            }
            parentTransform = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
            }
            Host.ActiveChanged(gameObject, wasActive);
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// Finds a direct child by name.
        /// </summary>
        public Transform Find(string childName)
        {
            // Only the names of direct children match; unlike Unity, a name containing '/' is not
            // followed as a path down the hierarchy.
            foreach (Transform child in children)
            {
                if (child.gameObject.name == childName)
                {
                    return child;
                }
            }
            return null;
        }

        internal void TakeOver(Transform old)
        {
            position = old.position;
            rotation = old.rotation;
            parentTransform = old.parentTransform;
            if (parentTransform != null)
            {
                parentTransform.children[parentTransform.children.IndexOf(old)] = this;
            }
            foreach (Transform child in old.children)
            {
                child.parentTransform = this;
                children.Add(child);
            }
        }
    }

    public sealed class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 pivot = new Vector2(0.5f, 0.5f);

        /// <summary>
        /// Bottom left, top left, top right and bottom right, relative to the pivot.
        /// </summary>
        public void GetLocalCorners(Vector3[] fourCornersArray)
        {
            // The size comes from sizeDelta alone; Unity uses the rect, which also grows with the
            // distance between the anchors, so the two agree only when the anchors meet.
            float left = -pivot.x * sizeDelta.x;
            float bottom = -pivot.y * sizeDelta.y;
            fourCornersArray[0] = new Vector3(left, bottom, 0);
            fourCornersArray[1] = new Vector3(left, bottom + sizeDelta.y, 0);
            fourCornersArray[2] = new Vector3(left + sizeDelta.x, bottom + sizeDelta.y, 0);
            fourCornersArray[3] = new Vector3(left + sizeDelta.x, bottom, 0);
        }
    }

    public sealed class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public sealed class AudioSource : Behaviour
    {
        private bool muted;

        public bool mute
        {
            get { return muted; }
            set
            {
                if (muted != value)
                {
                    Console.WriteLine("Audio: " + gameObject.name + (value ? " muted" : " unmuted"));
                }
                muted = value;
            }
        }

        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("Audio: " + clip.name + (muted ? " not heard, " + gameObject.name + " is muted" : " played"));
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
            this.menuName = menuName;
        }

        public string menuName { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }

        public Type m_Type0 { get; }
    }
}
