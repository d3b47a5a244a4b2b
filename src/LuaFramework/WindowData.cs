using UnityEngine;

namespace LuaFramework {
    /// <summary>
    /// A panel waiting in the display queue: its name and object.
    /// </summary>
    public class WindowData {
        public string name;
        public GameObject go;
    }
}
