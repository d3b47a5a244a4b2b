// Stand-in for the Unity engine (not Unity's code): where an object sits in the scene tree.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Here position and localPosition are separate fields, and neither setting one nor changing
    /// the parent updates the other; in Unity they are linked.
    /// </summary>
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform mParent;

        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 position;
        public Vector3 localEulerAngles;
        public Vector3 eulerAngles;

        public Quaternion localRotation
        {
            get { return Quaternion.Euler(localEulerAngles); }
            set { localEulerAngles = value.eulerAngles; }
        }

        public Transform parent
        {
            get { return mParent; }
            set { SetParent(value); }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public void SetParent(Transform parent)
        {
            if (mParent != null)
                mParent.children.Remove(this);
            mParent = parent;
            if (parent != null)
                parent.children.Add(this);
        }

        /// <summary>
        /// Only subtracts this transform's position here; Unity's InverseTransformPoint also undoes
        /// the transform's rotation and scale.
        /// </summary>
        public Vector3 InverseTransformPoint(Vector3 position)
        {
            return position - this.position;
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// The descendant at a path of child names such as "GUI/Camera/LoadingPanel", or null.
        /// </summary>
        public Transform FindChild(string path)
        {
            Transform found = this;
            foreach (string name in path.Split('/'))
            {
                found = found.children.Find(child => child.gameObject.name == name);
                if (found == null)
                    return null;
            }
            return found;
        }
    }
}
