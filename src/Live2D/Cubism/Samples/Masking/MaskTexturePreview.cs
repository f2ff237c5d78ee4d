using Live2D.Cubism.Rendering.Masking;
using UnityEngine;


namespace Live2D.Cubism.Samples.Masking
{
    /// <summary>
    /// Masking texture preview.
    /// </summary>
    [ExecuteInEditMode]
    [RequireComponent(typeof(Renderer))]
    public class MaskTexturePreview : MonoBehaviour
    {
        /// <summary>
        /// Mask texture.
        /// </summary>
        public CubismMaskTexture MaskTexture;


        /// <summary>
        /// Called before the first frame update.
        /// </summary>
        private void Start()
        {
            // Start also runs in edit mode here. There the shared material is used to avoid
            // creating an instance, while in play mode material gives a per-renderer copy.
            var material = Application.isEditor && !Application.isPlaying
                ? GetComponent<Renderer>().sharedMaterial
                : GetComponent<Renderer>().material;


            material.mainTexture = MaskTexture;
        }
    }
}
