/*
 * Steps through five help pages one at a time. Five bools, exactly one of them true, mark the page
 * being shown; next and back hide that page and show its neighbour.
 */
using UnityEngine;
using UnityEngine.UI;

public class HelpScript : MonoBehaviour
{
    public GameObject pg1;
    public GameObject pg2;
    public GameObject pg3;
    public GameObject pg4;
    public GameObject pg5;
    /// <summary>
    /// Starts on page one, so the scene should show pg1 and hide the other four when it loads.
    /// </summary>
    private bool pg1v = true;
    private bool pg2v = false;
    private bool pg3v = false;
    private bool pg4v = false;
    private bool pg5v = false;

    /// <summary>
    /// The else-if chain moves at most one page per call; on page five no branch matches and
    /// nothing changes.
    /// </summary>
    public void next()
    {
        if (pg1v == true)
        {
            pg1.SetActive(false);
            pg1v = false;
            pg2v = true;
            pg2.SetActive(true);
        }
        else if (pg2v == true)
        {
            pg2.SetActive(false);
            pg2v = false;
            pg3v = true;
            pg3.SetActive(true);
        }
        else if (pg3v == true)
        {
            pg3.SetActive(false);
            pg3v = false;
            pg4v = true;
            pg4.SetActive(true);
        }
        else if (pg4v == true)
        {
            pg4.SetActive(false);
            pg4v = false;
            pg5v = true;
            pg5.SetActive(true);
        }
    }

    /// <summary>
    /// Mirror of next, checked from page five down; on page one the call does nothing.
    /// </summary>
    public void back()
    {
        if (pg5v == true)
        {
            pg5.SetActive(false);
            pg5v = false;
            pg4v = true;
            pg4.SetActive(true);
        }
        else if (pg4v == true)
        {
            pg4.SetActive(false);
            pg4v = false;
            pg3v = true;
            pg3.SetActive(true);
        }
        else if (pg3v == true)
        {
            pg3.SetActive(false);
            pg3v = false;
            pg2v = true;
            pg2.SetActive(true);
        }
        else if (pg2v == true)
        {
            pg2.SetActive(false);
            pg2v = false;
            pg1v = true;
            pg1.SetActive(true);
        }
    }

}
