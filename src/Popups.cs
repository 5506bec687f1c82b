/*
 * One queued popup entry for ShowPopup: an image id and its count.
 */
using UnityEngine;

public class Popups : Object
{
    public int popup_id;
    public int popup_num;

    public Popups(int id, int num)
    {
        popup_id = id;
        popup_num = num;
    }
}
