// Stand-in for NGUI's EventDelegate: a callback held in a widget's event list.
using System.Collections.Generic;

public class EventDelegate
{
    public delegate void Callback();

    Callback mCallback;

    public EventDelegate(Callback call)
    {
        mCallback = call;
    }

    /// <summary>
    /// Runs the callback; false when there is none.
    /// </summary>
    public bool Execute()
    {
        if (mCallback == null)
        {
            return false;
        }
        mCallback();
        return true;
    }

    /// <summary>
    /// Runs every delegate of the list in order.
    /// </summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; ++i)
        {
            if (list[i] != null)
            {
                list[i].Execute();
            }
        }
    }

    /// <summary>
    /// Makes the callback the list's only delegate.
    /// </summary>
    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null)
        {
            return null;
        }
        var del = new EventDelegate(callback);
        list.Clear();
        list.Add(del);
        return del;
    }
}
