// Stand-in for the 2D Toolkit's sprite and button (tk2dSprite, tk2dButton): no drawing, only the
// members the scripts use. A sprite keeps the name it was last set to.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
    public object Collection;
    public string spriteName;
    public int SortingOrder;
    public Color color = new Color(1, 1, 1, 1);

    public void SetSprite(string spriteName)
    {
        this.spriteName = spriteName;
    }
}

public class tk2dButton : MonoBehaviour { }
