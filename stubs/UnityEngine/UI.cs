// Stand-in for Unity's UI Text: it keeps its text and measures its height by lines, without a font.
namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Text : MonoBehaviour
    {
        public string text { get; set; }

        public int fontSize { get; set; } = 14;

        public RectTransform rectTransform
        {
            get { return (RectTransform)transform; }
        }

        /// <summary>
        /// The number of lines times fontSize.
        /// </summary>
        public float preferredHeight
        {
            get { return string.IsNullOrEmpty(text) ? 0 : text.Split('\n').Length * fontSize; }
        }
    }
}
