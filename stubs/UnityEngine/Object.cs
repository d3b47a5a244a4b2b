// Stand-in for the Unity engine (not Unity's code): the base of everything in a scene. A destroyed
// object compares equal to null, as in Unity.
namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        public static void Destroy(Object obj)
        {
            if (obj == null)
                return;
            GameObject go = obj as GameObject;
            if (go != null)
                go.DestroyTree();
            else
                obj.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
        }

        /// <summary>
        /// A copy: a GameObject with copies of its components and children.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            GameObject go = original as GameObject;
            return go != null ? go.Clone(null) : (Object)original.MemberwiseClone();
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull)
                return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object obj)
        {
            return obj != null;
        }

        public override bool Equals(object other)
        {
            return this == other as Object;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }
    }
}
