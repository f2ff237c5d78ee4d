// Stand-in for the Live2D Cubism SDK's core and rendering parts: a model is the drawables that the host
// gives it, as the SDK reads them from the model file, each drawn by the MeshRenderer on its object.
using UnityEngine;

namespace Live2D.Cubism.Core
{
    public class CubismModel : MonoBehaviour
    {
        public CubismDrawable[] Drawables { get; set; }
    }


    /// <summary>
    /// One part of a model; its shape is the bounds of the MeshRenderer on its object.
    /// </summary>
    public class CubismDrawable : MonoBehaviour
    {
    }


    public static class CubismModelExtensionMethods
    {
        /// <summary>
        /// The model on the same object.
        /// </summary>
        public static CubismModel FindCubismModel(this Component self)
        {
            return self.GetComponent<CubismModel>();
        }
    }
}


namespace Live2D.Cubism.Rendering
{
    public class CubismRenderer : MonoBehaviour
    {
        public MeshRenderer MeshRenderer
        {
            get { return GetComponent<MeshRenderer>(); }
        }
    }
}


namespace Live2D.Cubism.Rendering.Masking
{
    public class CubismMaskTexture : Texture
    {
    }
}
