/*
 * Makes a gift bag widget respond to drags and clicks through UIEventListener. Drag deltas add up
 * in the static x and y, which every instance shares, and are reset at drag start. At drag end, a
 * drag that is mostly horizontal and longer than GiftBagInMap's min_x calls ShowAndHide with this
 * id. A click with id 4, 5 or 9 shows the matching award.
 */
using UnityEngine;

public class ShowGiftBag : MonoBehaviour {
	
	public int id ;
	
	static float  x;
	static float  y;
	
	void Start () {
		UIEventListener.Get(gameObject).onDragEnd=ondragEnd;
		UIEventListener.Get(gameObject).onClick=onclick;
		UIEventListener.Get(gameObject).onDrag=ondrag1;
		UIEventListener.Get(gameObject).onDragStart=ondragStart;
		
	}
	
	public void ondrag1(GameObject go, Vector2 ve)
	{
		x+=ve.x;
		y+=ve.y;

	}
	
	public void ondragStart(GameObject go)
	{
		x =0;
		y=0;
	}
	
	
	public void ondragEnd(GameObject go){
		
		GiftBagInMap.instance.settime(0);
		if (abs(x)>abs(y)&&abs(x)>GiftBagInMap.instance.min_x)
			GiftBagInMap.instance.ShowAndHide(id);
	}
	
	
	public float abs(float value)
	{
		if (value<0) value=-value;
		return value;
	}
	
	
	public void onclick(GameObject go)
	{
		
		
		if(id==4)
		{

			BuyBigGiftPacks.instance.ShowAward(BuyBigGiftPacks.AwardType.AwardType01);
		}
		else if (id==5)
		{
			
			BuyBigGiftPacks.instance.ShowAward(BuyBigGiftPacks.AwardType.AwardType02);
		}
		else if(id==9)
		{
			BuyBigGiftPacks.instance.ShowAward(BuyBigGiftPacks.AwardType.AwardType03);
		}


	}
}
