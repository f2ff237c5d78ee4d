/*
 * On each left mouse press, casts a ray from the main camera through the cursor against the
 * model's raycaster. It writes the hit count and the names of the hit drawables into a UI text.
 */
using Live2D.Cubism.Core;
using Live2D.Cubism.Framework.Raycasting;
using Live2D.Cubism.Rendering;
using UnityEngine;
using UnityEngine.UI;


namespace Live2D.Cubism.Samples.Raycasting
{
    /// <summary>
    /// Raycast and display hit results.
    /// </summary>
    public sealed class RaycastHitDisplay : MonoBehaviour
    {
        [SerializeField]
        public CubismModel Model;


        [SerializeField]
        public Text ResultsText;


        CubismRaycaster Raycaster
        {
            get;
            set;
        }


        CubismRaycastHit[] Results
        {
            get;
            set;
        }


        void DoRaycast()
        {
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            var hitCount = Raycaster.Raycast(ray, Results);

            if (hitCount == 0)
            {
                ResultsText.text = "0";
                return;
            }

            // Writes the count and then one name per line, so two hits give "2\nA\nB\n".
            ResultsText.text = hitCount + "\n";
            for (var i = 0; i < hitCount; i++)
            {
                ResultsText.text += Results[i].Drawable.name + "\n";
            }
        }


        void Start()
        {
            Raycaster = Model.GetComponent<CubismRaycaster>();
            // One four-slot buffer is allocated once and reused by every cast. DoRaycast reads
            // only its first hitCount entries.
            Results = new CubismRaycastHit[4];
        }


        void Update()
        {
            // GetMouseButtonDown is true only on the frame a press begins, so holding the button
            // casts once.
            if (!Input.GetMouseButtonDown(0))
            {
                return;
            }


            DoRaycast();
        }
    }
}
