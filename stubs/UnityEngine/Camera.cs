// Stand-in for the Unity engine (not Unity's code): a camera. There is no renderer; main is the
// first camera in the scene, and screen points are world points.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.scene)
                {
                    Camera camera = go.GetComponent<Camera>();
                    if (camera != null && camera.enabled && go.activeInHierarchy)
                        return camera;
                }
                return null;
            }
        }
    
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray { origin = position, direction = new Vector3(0, 0, 1) };
        }
    }
}
