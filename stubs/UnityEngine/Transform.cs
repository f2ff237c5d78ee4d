// Stand-in for Unity's Transform and RectTransform, without a hierarchy: every object stands at the
// top of the scene.
namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position { get; set; }

        public Quaternion rotation { get; set; } = Quaternion.identity;

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
        }

        public Vector3 forward
        {
            get { return rotation * new Vector3(0, 0, 1); }
        }

        public Vector3 up
        {
            get { return rotation * new Vector3(0, 1, 0); }
        }

        /// <summary>
        /// Turns about the object's own axes.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        public void LookAt(Transform target)
        {
            LookAt(target.position, new Vector3(0, 1, 0));
        }

        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            rotation = Quaternion.LookRotation(worldPosition - position, worldUp);
        }
    }


    /// <summary>
    /// A UI object's transform: its position is its centre in screen pixels and sizeDelta its size.
    /// </summary>
    public sealed class RectTransform : Transform
    {
        public Vector2 anchorMin { get; set; }

        public Vector2 anchorMax { get; set; }

        public Vector2 offsetMin { get; set; }

        public Vector2 offsetMax { get; set; }

        public Vector2 sizeDelta { get; set; }
    }
}
