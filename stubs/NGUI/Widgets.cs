// Stand-in for NGUI's widgets and controls: they hold their values; UIButton and UIEventTrigger run their event lists on NGUI's messages.
using System.Collections.Generic;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public class AnchorPoint
    {
    }
}

public class UIWidget : UIRect
{
}

public class UILabel : UIWidget
{
    public string text { get; set; }
}

public class UIWidgetContainer : MonoBehaviour
{
}

public class UIButtonColor : UIWidgetContainer
{
}

public class UIButton : UIButtonColor
{
    /// <summary>
    /// The button whose click is being handled, null outside of a click.
    /// </summary>
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();

    UILabel mLabel;

    /// <summary>
    /// The button's caption: the one set, else the first UILabel at or under the button.
    /// </summary>
    public UILabel label
    {
        get
        {
            if (mLabel == null)
            {
                mLabel = GetComponentInChildren<UILabel>();
            }
            return mLabel;
        }
        set
        {
            mLabel = value;
        }
    }

    // Sent by UICamera when the button is clicked.
    protected virtual void OnClick()
    {
        if (current == null && enabled)
        {
            current = this;
            try
            {
                EventDelegate.Execute(onClick);
            }
            finally
            {
                current = null;
            }
        }
    }
}

public class UIProgressBar : UIWidgetContainer
{
    float mValue = 1f;

    /// <summary>
    /// The fill, 0..1.
    /// </summary>
    public float value
    {
        get { return mValue; }
        set { mValue = Mathf.Clamp01(value); }
    }
}

public class UISlider : UIProgressBar
{
}

public class UIEventTrigger : MonoBehaviour
{
    public static UIEventTrigger current;

    public List<EventDelegate> onPress = new List<EventDelegate>();
    public List<EventDelegate> onRelease = new List<EventDelegate>();
    public List<EventDelegate> onDrag = new List<EventDelegate>();

    // Sent by UICamera when a touch goes down (true) or up (false) on this object.
    void OnPress(bool pressed)
    {
        Run(pressed ? onPress : onRelease);
    }

    // Sent by UICamera while a touch drags over this object.
    void OnDrag(Vector2 delta)
    {
        Run(onDrag);
    }

    void Run(List<EventDelegate> list)
    {
        if (current != null)
        {
            return;
        }
        current = this;
        try
        {
            EventDelegate.Execute(list);
        }
        finally
        {
            current = null;
        }
    }
}
