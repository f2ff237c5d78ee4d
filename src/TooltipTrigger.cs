/*
 * Marks an object for the tooltip system with a key that is matched against the hint lines of the
 * localization file.
 */
using UnityEngine;

public class TooltipTrigger : MonoBehaviour
{
	public string Key { get { return key; } }

#pragma warning disable CS0649
	[SerializeField] private string key;
#pragma warning restore CS0649
}
