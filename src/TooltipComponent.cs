/*
 * Holds a tooltip panel's rect, text and border. In the editor it stretches the text to fill the
 * panel, inset by the border on every side.
 */
using UnityEngine;
using UnityEngine.UI;

public class TooltipComponent : MonoBehaviour
{
	public float Border { get { return border; } }
	public Text Content { get { return content; } }
	public RectTransform Rect { get { return rect; } }

	void OnValidate()
	{
		if (content != null)
		{
			// A negative border is turned positive.
			border = Mathf.Abs(border);
			
			content.rectTransform.anchorMin = Vector2.zero;
			content.rectTransform.anchorMax = Vector2.one;
			// With border 5, offsetMin is (5,5) and offsetMax is (-5,-5), keeping the text 5 units
			// in from each edge.
			content.rectTransform.offsetMax = -new Vector2(border, border);
			content.rectTransform.offsetMin = new Vector2(border, border);
		}
	}

#pragma warning disable CS0649
	[SerializeField] private float border = 5;
	[SerializeField] private Text content;
	[SerializeField] private RectTransform rect;
#pragma warning restore CS0649
}
