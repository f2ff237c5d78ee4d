using Live2D.Cubism.Framework.LookAt;
using UnityEngine;


namespace Live2D.Cubism.Samples.OriginalWorkflow.Demo
{
    /// <summary>
    /// Look at target implementation
    /// </summary>
    public class CubismLookTarget : MonoBehaviour, ICubismLookTarget
    {
        /// <summary>
        /// Gets the position.
        /// </summary>
        /// <returns>Position.</returns>
        public Vector3 GetPosition()
        {
            // The cursor is followed only while the left button is held.
            if (Input.GetMouseButton(0))
            {
                // Viewport 0..1 is mapped to -1..1. The left edge gives x -1, the centre 0 and the
                // right edge 1.
                return Camera.main.ScreenToViewportPoint(Input.mousePosition) * 2f - Vector3.one;
            }

            // Returns the centre target when the button is up.
            return Vector3.zero;
        }

        /// <summary>
        /// Determines whether this instance is active.
        /// </summary>
        /// <returns><c>true</c> if this instance is active; otherwise, <c>false</c>.</returns>
        public bool IsActive()
        {
            // Always active, so the zero target is used whenever the button is released.
            return true;
        }
    }
}
