// Stand-in for UnityScript's runtime Array, which no registry serves: only the members that src/
// calls. Not UnityScript's own code.
using System.Collections.Generic;

namespace UnityScript.Lang {
    public class Array {
        private readonly List<object> items;

        /// <summary>
        /// An array of the given items, or an empty one.
        /// </summary>
        public Array(params object[] items) {
            this.items = new List<object>(items);
        }

        public int length {
            get { return items.Count; }
        }

        /// <summary>
        /// A set past the end lengthens the array, filling any gap with null.
        /// </summary>
        public object this[int index] {
            get { return items[index]; }
            set {
                while (items.Count <= index) {
                    items.Add(null);
                }
                items[index] = value;
            }
        }
    }
}
