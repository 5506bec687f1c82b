// NGUI stand-in: UISprite, the members the game calls. Without an atlas set, it has its own blank one.
public class UISprite : UIWidget
{
    public string spriteName = "";
    UIAtlas mAtlas;
    float mFill = 1f;

    public UIAtlas atlas
    {
        get
        {
            if (mAtlas == null)
                mAtlas = new UIAtlas { name = "Atlas" };
            return mAtlas;
        }
        set { mAtlas = value; }
    }

    public float fillAmount
    {
        get { return mFill; }
        set { mFill = value < 0f ? 0f : value > 1f ? 1f : value; }
    }
}
