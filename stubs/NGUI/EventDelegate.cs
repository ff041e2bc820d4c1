// Stand-in for NGUI's EventDelegate: a callback kept in a button's onClick list.
using System.Collections.Generic;

public class EventDelegate
{
    public delegate void Callback();

    Callback mCallback;

    public EventDelegate(Callback call)
    {
        mCallback = call;
    }

    public bool Execute()
    {
        if (mCallback == null) return false;
        mCallback();
        return true;
    }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        // A callback may change the list, so the list is copied first.
        foreach (EventDelegate del in list.ToArray())
        {
            if (del != null) del.Execute();
        }
    }
}
