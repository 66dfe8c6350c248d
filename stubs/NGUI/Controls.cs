// Replacement for the NGUI UI plug-in's controls (UIInput, UIPopupList, UIButton, UISlider,
// UIScrollView, UIGrid) and its event camera (UICamera), written for this project. The host types,
// selects and clicks through these classes; UICamera sends NGUI's messages (OnClick, OnDrag) to
// the components of the target object as NGUI does.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public enum OnReturnKey { Default, Submit }

    public OnReturnKey onReturnKey = OnReturnKey.Default;
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] string mValue = "";
    [SerializeField] string mDefaultText = "";
    [System.NonSerialized] bool mFiring;

    public string defaultText { get { return mDefaultText; } set { mDefaultText = value; } }

    /// <summary>Setting a different text fires onChange.</summary>
    public string value
    {
        get { return mValue; }
        set
        {
            value = value ?? "";
            if (mValue == value)
                return;
            mValue = value;
            Fire(onChange);
        }
    }

    /// <summary>What the return key does with onReturnKey Submit: fires onSubmit (when active).</summary>
    public void Submit()
    {
        if (enabled && gameObject.activeInHierarchy)
            Fire(onSubmit);
    }

    // A list that sets the value again does not fire itself again.
    void Fire(List<EventDelegate> list)
    {
        if (mFiring)
            return;
        mFiring = true;
        try
        {
            EventDelegate.Execute(list);
        }
        finally
        {
            mFiring = false;
        }
    }
}

public class UIPopupList : MonoBehaviour
{
    public List<string> items = new List<string>();
    public List<object> itemData = new List<object>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] string mSelectedItem;
    [SerializeField] string mSelectedData;
    [System.NonSerialized] bool mExecuting;

    /// <summary>The itemData of the item selected last (kept when the item's text is changed later).</summary>
    public string data { get { return mSelectedData; } }

    /// <summary>Selecting an item (even the same one again) fires onChange.</summary>
    public string value
    {
        get { return mSelectedItem; }
        set
        {
            mSelectedItem = value;
            int i = value == null ? -1 : items.IndexOf(value);
            mSelectedData = i >= 0 && i < itemData.Count && itemData[i] != null ? itemData[i].ToString() : null;
            if (value == null || mExecuting)
                return;
            mExecuting = true;
            try
            {
                EventDelegate.Execute(onChange);
            }
            finally
            {
                mExecuting = false;
            }
        }
    }

    public void Clear()
    {
        items.Clear();
        itemData.Clear();
    }

    public void AddItem(string text, object data)
    {
        items.Add(text);
        itemData.Add(data);
    }
}

public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();

    // NGUI's click message, sent by UICamera.
    void OnClick()
    {
        if (enabled)
            EventDelegate.Execute(onClick);
    }
}

public class UISlider : MonoBehaviour
{
    [SerializeField] float mValue = 1f;

    public float value { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
}

public class UIScrollView : MonoBehaviour
{
    /// <summary>Nothing scrolls in this replacement, so the view is always at its start.</summary>
    public void ResetPosition() { }
}

/// <summary>Lays out its active children in cells, left to right, then row by row downwards.</summary>
public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    /// <summary>Cells per row; 0 is one row.</summary>
    public int maxPerLine;

    void Start() { Reposition(); }

    public virtual void Reposition()
    {
        int x = 0, y = 0;
        foreach (Transform t in transform)
        {
            if (!t.gameObject.activeSelf)
                continue;
            t.localPosition = new Vector3(cellWidth * x, -cellHeight * y, t.localPosition.z);
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }
    }
}

public class UICamera : MonoBehaviour
{
    public bool useMouse = true;
    public bool useTouch = true;

    /// <summary>Sends OnClick to the target's components; false (nothing sent) when it is not active.</summary>
    public static bool Click(GameObject target)
    {
        if (target == null || !target.activeInHierarchy)
            return false;
        target.SendMessage("OnClick");
        return true;
    }

    /// <summary>Presses mouse button 0 on the target and drags it by delta (screen pixels).</summary>
    public static void Drag(GameObject target, Vector2 delta)
    {
        if (target == null || !target.activeInHierarchy)
            return;
        Input.SetMouseButton(0, true);
        target.SendMessage("OnDrag", delta);
    }

    /// <summary>Releases mouse button 0.</summary>
    public static void Release()
    {
        Input.SetMouseButton(0, false);
    }
}
