/*
 * Subclasses the standalone input module to make its protected last-pointer lookup public.
 * TooltipSystem uses it to find the UI object under the mouse.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class StandaloneModule : StandaloneInputModule
{  
    // Calls GetLastPointerEventData function of StandaloneInputModule
    public PointerEventData GetPointerEventData(int id)
    {  
        return base.GetLastPointerEventData(id);        
    }  
}
