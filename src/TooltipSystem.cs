/*
 * Shows a localized tooltip for whatever object under the mouse carries a TooltipTrigger. UI
 * elements are found through the input module, and other objects by a 3D or 2D raycast. Each
 * LateUpdate finds the trigger, looks its key up among hint and content pairs loaded from a
 * Resources text file for the current locale, shows or hides the panel, and places it beside the
 * cursor. In 3D mode, holding the left button on a trigger also switches which of the camObjects
 * is active, chosen by the object's name. A static instance set in Awake lets SwitchLocale be
 * called statically.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class TooltipSystem : MonoBehaviour {
	/// <summary>
	/// One localization entry: the key a trigger is matched against, and the text shown for it.
	/// </summary>
	private struct Data
	{
		public string hint;
		public string content;
	}
	/// <summary>
	/// Chooses whether non-UI hits come from Physics.Raycast or Physics2D.Raycast.
	/// </summary>
	private enum ProjectMode
	{
		Project3D,
		Project2D
	};

	public static void SwitchLocale(string value)
	{
		// Goes through the instance set in Awake, so calling it before any TooltipSystem has
		// awoken throws a NullReferenceException.
		_inst.SwitchLocale_inst(value);
	}

	private void OnValidate()
	{
		cursorBorder = Mathf.Abs(cursorBorder);
	}

	private void SwitchLocale_inst(string value)
	{
		locale = value;
		// The locale is saved before loading, so if the file is missing the new locale is still
		// remembered while the old entries are kept.
		PlayerPrefs.SetString("TooltipLocale", value);

		// With folder "Tooltip" and locale "English", this loads the Resources path
		// "Tooltip/English".
		TextAsset localizationText = Resources.Load<TextAsset>(folder + "/" + locale);
		if (localizationText == null)
			return;

		data = new List<Data>();
		// Splits on \n, \r\n or \r, whatever platform wrote the file, and drops empty lines.
		string[] lines = localizationText.text.Split(new[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
		// Lines alternate hint and content, so i steps by two. Lines A, B, C, D give the pairs
		// (A, B) and (C, D).
		for (int i = 0; i < lines.Length - 1; i += 2)
		{
			// A last line without a partner is skipped by the loop bound. In the content line,
			// "<br>" becomes a newline.
			Data instance = new Data();
			instance.hint = lines[i];
			instance.content = lines[i + 1].Replace("<br>", "\n");
			data.Add(instance);
		}
	}

	private void Awake()
	{
		_inst = this;
		// Falls back to "Russian" when no locale has been saved. The panel stays hidden until a
		// trigger is confirmed.
		locale = PlayerPrefs.GetString("TooltipLocale", "Russian");
		tooltip.gameObject.SetActive(false);
		SwitchLocale_inst(locale);
	}

	private void LateUpdate () {
		// Runs in LateUpdate, so detection sees the frame after every Update has run.
		Pointer();
	}

	private void SetTrigger(TooltipTrigger value)
	{
		if (value == null)
			return;

		// The tooltip appears only from the second consecutive frame over the same key. The first
		// frame on a new key swaps the trigger and loads its text but leaves showTooltip false. If
		// no hint matches, the panel keeps its previous text.
		if (trigger == null || trigger.Key.CompareTo(value.Key) != 0)
		{
			trigger = value;
			for (int i = 0; i < data.Count; i += 1)
				if (trigger.Key.CompareTo(data[i].hint) == 0)
				{
					tooltip.Content.text = data[i].content;
					// Fits the panel's height to the text plus the border above and below, so 40
					// units of text with border 5 gives 50. The width is kept.
					tooltip.Rect.sizeDelta = new Vector2(tooltip.Rect.sizeDelta.x, tooltip.Content.preferredHeight + tooltip.Border * 2);
					return;
				}
		} else
		{
			if (value != null)
				showTooltip = true;
		}
	}

	private void Pointer()
	{
		// Cleared every frame, so the panel hides unless SetTrigger confirms a trigger this frame.
		showTooltip = false;
		if (EventSystem.current.IsPointerOverGameObject())
		{
			StandaloneModule module = EventSystem.current.currentInputModule as StandaloneModule;
			// Requires the current input module to be a StandaloneModule.
			this.SetTrigger(module.GetPointerEventData(PointerInputModule.kMouseLeftId).pointerEnter.GetComponent<TooltipTrigger>());
		}
		else
		{
			if (project == ProjectMode.Project3D)
			{
				RaycastHit hit;
				// Only the nearest collider along the ray is considered.
				if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
				{
					TooltipTrigger hitTrigger = hit.collider.GetComponent<TooltipTrigger>();
					SetTrigger(hitTrigger);
					print(hitTrigger);
					// Checks whether the button is held, not just pressed, so the camera switch
					// repeats on every frame the button stays down. A collider with no trigger
					// leaves the cameras as they are.
					if (Input.GetMouseButton(0) && hitTrigger != null)
					{
						// All cameras are switched off first, so a name that matches no case
						// leaves none of them active.
						foreach(var camObj in camObjects)
						{
							camObj.SetActive(false);
						}
						// A component's ToString gives "name (TooltipTrigger)", so stripping the
						// suffix leaves the object name. For example, "Mars (TooltipTrigger)"
						// becomes "mars" after lowercasing.
						string objectName = hitTrigger.ToString().Replace(" (TooltipTrigger)", "").Trim();
						print(objectName.ToLower());
						
						// Each name selects a fixed index, so camObjects needs at least ten
						// entries in this order.
						switch (objectName.ToLower())
						{
							case "sun": camObjects[0].SetActive(true);
								break;
							case "mercury": camObjects[1].SetActive(true);
								break;
							case "venusatm": camObjects[2].SetActive(true);
								break;
							case "earthatm": camObjects[3].SetActive(true);
								break;
							case "stallite": camObjects[4].SetActive(true);
								break;
							case "mars": camObjects[5].SetActive(true);
								break;
							case "jupiter": camObjects[6].SetActive(true);
								break;
							case "saturn": camObjects[7].SetActive(true);
								break;
							case "uran": camObjects[8].SetActive(true);
								break;
							case "neptune": camObjects[9].SetActive(true);
								break;
						}
						
					}
					
				}
			}
			else
			{
				
				// A zero-direction 2D ray tests which collider contains the cursor's world point.
				RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
				if (hit.transform != null)
				{
					SetTrigger(hit.collider.GetComponent<TooltipTrigger>());
				}
			}
		}

		// SetActive is called only when the panel's state differs from showTooltip.
		if (tooltip.gameObject.activeSelf && !showTooltip)
			tooltip.gameObject.SetActive(false);
		else if (!tooltip.gameObject.activeSelf && showTooltip)
			tooltip.gameObject.SetActive(true);

		TooltipPosition();
	}

	private void TooltipPosition()
	{
		if (!showTooltip)
			return;

		Vector2 cursorPosition = Input.mousePosition;

		float x = cursorPosition.x + cursorBorder + tooltip.Rect.sizeDelta.x;
		// Places the panel to the right of the cursor, or to the left if its right side would pass
		// the screen width. With cursor x 900, border 10, width 200 and screen 1000: 1110 > 1000,
		// so x becomes 900 - 10 - 100 = 790.
		x = x > Screen.width ? cursorPosition.x - cursorBorder - tooltip.Rect.sizeDelta.x / 2 : cursorPosition.x + cursorBorder + tooltip.Rect.sizeDelta.x / 2;

		float y = cursorPosition.y - cursorBorder - tooltip.Rect.sizeDelta.y;
		// Places the panel below the cursor, or above it if it would drop under 0. With cursor y
		// 30 and height 50: 30 - 10 - 50 = -30, so y becomes 30 + 10 + 25 = 65.
		y = y < 0 ? cursorPosition.y + cursorBorder + tooltip.Rect.sizeDelta.y / 2 : cursorPosition.y - cursorBorder - tooltip.Rect.sizeDelta.y / 2;

		tooltip.Rect.position = new Vector3(x, y, tooltip.Rect.position.z);
	}


#pragma warning disable CS0649
	[SerializeField] private ProjectMode project;
	[SerializeField] private string folder = "Tooltip";
	/// <summary>
	/// Gap between the cursor and the panel, kept non-negative by OnValidate.
	/// </summary>
	[SerializeField] private float cursorBorder = 10;
	[SerializeField] private TooltipComponent tooltip;
#pragma warning restore CS0649
	
	private List<Data> data;
	/// <summary>
	/// Not cleared when the cursor leaves, so returning to the same key shows the tooltip on the
	/// first frame.
	/// </summary>
	private TooltipTrigger trigger;
	private string locale;

	private static TooltipSystem _inst;
	private bool showTooltip = false;
	/// <summary>
	/// Indexes 0 to 9 are used by the name switch in Pointer.
	/// </summary>
	public GameObject[] camObjects;
}
