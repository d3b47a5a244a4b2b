using UnityEngine;

namespace LuaFramework {
    /// <summary>
    /// A panel's bridge to Lua: the Lua table named like the panel object gets Awake with the
    /// object, then Start, and OnDestroy when the panel is destroyed.
    /// </summary>
    public class LuaBehaviour : Base {
        void Awake() {
            Util.CallMethod(gameObject.name, "Awake", gameObject);
        }

        void Start() {
            Util.CallMethod(gameObject.name, "Start");
        }

        void OnDestroy() {
            Util.CallMethod(gameObject.name, "OnDestroy");
        }
    }
}
