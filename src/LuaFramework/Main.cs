/*
 * Boots the app facade when the component starts, then forwards every frame's update to the game
 * application.
 */
using UnityEngine;

namespace LuaFramework {
    public class Main : MonoBehaviour {
        void Start() {
            AppFacade.Instance.StartUp();
        }
        void Update() {
            AltaZa.GameApplication.Instance.Update();
        }
    }
}
