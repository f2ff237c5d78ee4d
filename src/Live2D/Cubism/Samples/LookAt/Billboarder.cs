/*
 * Turns its object every frame to face a chosen camera, using that camera's up vector as up.
 */
using UnityEngine;


namespace Live2D.Cubism.Samples.LookAt
{
    /// <summary>
    /// 跟隨攝影機的Debug用功能
    /// </summary>
    public class Billboarder : MonoBehaviour
    {
        /// <summary>
        /// 被指定的攝影機
        /// </summary>
        [SerializeField]
        public Camera CameraToFace;
        

        // Update is called once per frame
        private void Update()
        {
            // Orthographic view rays are parallel, so the object is aligned against the camera's
            // forward direction rather than aimed at a point. A perspective camera is faced by
            // aiming straight at its position.
            if (CameraToFace.orthographic)
            {
                transform
                    .LookAt(transform.position -
                            CameraToFace.transform.forward,
                        CameraToFace.transform.up);
            }
            else
            {
                transform
                    .LookAt(CameraToFace  .transform.position,
                        CameraToFace.transform.up);
            }
        }
    }
}
