/*
 * Shows queued reward popups one at a time on a single panel. Callers fill the static popups list
 * and call showPopupList through the static Showpopup instance, which Awake sets. Each hidep call
 * moves to the next entry, and after the last one it hides the panel. show ignores ids outside 0
 * to 8, activates only the matching picture, and either sets its "x" count label or hides it.
 */
using UnityEngine;
using System.Collections;
using PreviewLabs;
public class ShowPopup : MonoBehaviour {

	public static ArrayList popups = new ArrayList();
	public static ShowPopup Showpopup;
	public GameObject PopupPanel;
	public GameObject[] PictureName;
	public static int showcount = 0;
	
	public static int showid_1;
	public static int shownum_1;
	
	public static int showid_2;
	public static int shownum_2;
	
	public static int showid_3;
	public static int shownum_3;
	
	void Awake()
	{
		Showpopup = this;
		PopupPanel.SetActive(false);	
	}
	
	public void showp(int count,int id_1, int num_1,int id_2, int num_2,int id_3,int num_3)
	{
	
	}
	public void showPopupList()
	{
		if (popups.Count <= 0)
		{
			return;
		}
		GameSoundResR.gameSoundRes.Playshowpopup();
	    showcount = popups.Count;
	    PopupPanel.SetActive(true);
	    show(((Popups)popups[0]).popup_id, ((Popups)popups[0]).popup_num);
	}
	
	public void hidep()
	{
		if (showcount > 1)
		{
			showcount--;
			GameSoundResR.gameSoundRes.Playshowpopup();
			// Indexing by Count minus showcount walks forward through the list. With 3 entries,
			// showcount drops from 3 to 2 to 1, showing entry 1 and then entry 2, and the next
			// call hides the panel.
			show(((Popups)popups[popups.Count - showcount]).popup_id, ((Popups)popups[popups.Count - showcount]).popup_num);
		
		}
		else
		{
			PopupPanel.SetActive(false);
		}
	}

	public void show(int id ,int num)
	{
		if (id < 0 || id > 8)
		{
			return;
		}
		for (int i = 0; i < PictureName.Length; i++)
		{
		   PictureName[i].SetActive(false);
		}
	   PictureName[id].SetActive(true);
		if (id > 1 && id < 8)
		{
			PictureName[id].transform.FindChild ("num").gameObject.SetActive(false);
		}
		else
		{
	   PictureName[id].transform.FindChild ("num").gameObject.GetComponent<UILabel>().text = "x" + num;
		}
	}
}
