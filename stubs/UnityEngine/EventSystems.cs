// Stand-in for Unity's UI event system: the UI object under the pointer is the topmost active object
// whose RectTransform holds it.
namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        /// <summary>
        /// The EventSystem of the scene.
        /// </summary>
        public static EventSystem current
        {
            get
            {
                foreach (var gameObject in GameObject.all)
                {
                    var eventSystem = gameObject.GetComponent<EventSystem>();
                    if (eventSystem != null)
                    {
                        return eventSystem;
                    }
                }

                return null;
            }
        }

        public BaseInputModule currentInputModule
        {
            get { return GetComponent<BaseInputModule>(); }
        }

        public bool IsPointerOverGameObject()
        {
            return currentInputModule is StandaloneInputModule && StandaloneInputModule.UnderPointer() != null;
        }
    }


    public abstract class BaseInputModule : MonoBehaviour
    {
    }


    public abstract class PointerInputModule : BaseInputModule
    {
        public const int kMouseLeftId = -1;
    }


    public class StandaloneInputModule : PointerInputModule
    {
        protected PointerEventData GetLastPointerEventData(int id)
        {
            return new PointerEventData { pointerEnter = UnderPointer() };
        }

        /// <summary>
        /// The topmost (last made) active UI object whose rect holds the pointer, or null.
        /// </summary>
        internal static GameObject UnderPointer()
        {
            for (int i = GameObject.all.Count - 1; i >= 0; i--)
            {
                var rect = GameObject.all[i].transform as RectTransform;
                if (rect != null && GameObject.all[i].activeSelf && Physics2D.Holds(rect.position, rect.sizeDelta, Input.mousePosition))
                {
                    return GameObject.all[i];
                }
            }

            return null;
        }
    }


    public class PointerEventData
    {
        public GameObject pointerEnter { get; set; }
    }
}
