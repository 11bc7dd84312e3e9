// Stand-in for the Unity engine, which no machine here has: only the members that src/ and the
// example call, so that the scripts build and run outside the editor. Not Unity's own code.
using System;
using System.Collections.Generic;

namespace UnityEngine {
    public enum Space {
        World
    }

    public struct Vector3 {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public override string ToString() {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    /// <summary>
    /// A bone: its offset from its parent, so that a bone under it follows every move.
    /// </summary>
    public class Transform {
        public string name;
        private readonly Transform parent;
        private Vector3 localPosition;
        private readonly List<Transform> children = new List<Transform>();

        /// <summary>
        /// Makes a bone named name under parent, at its parent's place; parent null makes a root.
        /// </summary>
        public Transform(string name, Transform parent) {
            this.name = name;
            this.parent = parent;
            if (parent != null) {
                parent.children.Add(this);
            }
        }

        public Vector3 position {
            get { return parent == null ? localPosition : parent.position + localPosition; }
        }

        /// <summary>
        /// The direct child of that name, or null where there is none.
        /// </summary>
        public Transform Find(string name) {
            return children.Find(child => child.name == name);
        }

        /// <summary>
        /// Moves this bone and every bone under it; nothing here rotates, so world and own axes agree.
        /// </summary>
        public void Translate(Vector3 translation, Space relativeTo) {
            localPosition = localPosition + translation;
        }
    }

    public class MonoBehaviour {
        /// <summary>
        /// The bone the script is attached to; the engine sets it, here the example does.
        /// </summary>
        public Transform transform;
    }

    public static class Debug {
        public static void Log(object message) {
            Console.WriteLine(message);
        }
    }
}
