// Stand-in for the game engine (not the engine itself): a perspective camera over a fixed
// 800 x 600 screen with a 60 degree vertical field of view.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        const float Width = 800, Height = 600;
        static readonly float TanHalfFov = (float)Math.Tan(Math.PI / 6);

        /// <summary>The enabled camera of an active object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.objects)
                {
                    Camera camera = go.GetComponent<Camera>();
                    if (camera != null && camera.enabled && go.tag == "MainCamera" && go.activeInHierarchy) return camera;
                }
                return null;
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 local = new Vector3((2 * position.x / Width - 1) * TanHalfFov * Width / Height, (2 * position.y / Height - 1) * TanHalfFov, 1);
            return new Ray(transform.position, transform.rotation * local);
        }

        /// <summary>For the host: the screen position that shows the world point.</summary>
        internal Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            return new Vector3((local.x / (local.z * TanHalfFov * Width / Height) + 1) * Width / 2, (local.y / (local.z * TanHalfFov) + 1) * Height / 2, local.z);
        }
    }
}
