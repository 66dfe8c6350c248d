// Replacement for the NGUI UI plug-in's widgets and panels (UIWidget, UILabel, UISprite, UITexture,
// UIPanel, UIRoot), written for this project. Nothing is drawn: widgets keep their state in
// serialized fields (so Instantiate copies it) for the game code and the host's dump to read.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public delegate void OnDimensionsChanged();

    /// <summary>Called when width or height changes.</summary>
    public OnDimensionsChanged onChange;

    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;

    public Color color { get { return mColor; } set { mColor = value; } }
    public float alpha { get { return mColor.a; } set { mColor.a = value; } }

    public int width
    {
        get { return mWidth; }
        set
        {
            if (mWidth == value)
                return;
            mWidth = value;
            if (onChange != null)
                onChange();
        }
    }

    public int height
    {
        get { return mHeight; }
        set
        {
            if (mHeight == value)
                return;
            mHeight = value;
            if (onChange != null)
                onChange();
        }
    }

    /// <summary>Sizes the widget to its content; nothing is drawn here, so the size stays.</summary>
    public virtual void MakePixelPerfect() { }
}

public class UILabel : UIWidget
{
    public enum Effect { None, Outline }

    [SerializeField] string mText = "";
    [SerializeField] bool mApplyGradient;
    [SerializeField] Color mGradientTop = Color.white;
    [SerializeField] Color mGradientBottom = new Color(0.7f, 0.7f, 0.7f);
    [SerializeField] Effect mEffectStyle = Effect.None;
    [SerializeField] Color mEffectColor = Color.black;
    [SerializeField] Vector2 mEffectDistance = Vector2.one;

    public string text { get { return mText; } set { mText = value ?? ""; } }
    public bool applyGradient { get { return mApplyGradient; } set { mApplyGradient = value; } }
    public Color gradientTop { get { return mGradientTop; } set { mGradientTop = value; } }
    public Color gradientBottom { get { return mGradientBottom; } set { mGradientBottom = value; } }
    public Effect effectStyle { get { return mEffectStyle; } set { mEffectStyle = value; } }
    public Color effectColor { get { return mEffectColor; } set { mEffectColor = value; } }
    public Vector2 effectDistance { get { return mEffectDistance; } set { mEffectDistance = value; } }
}

public class UISprite : UIWidget
{
    [SerializeField] string mSpriteName;

    public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }
}

public class UITexture : UIWidget
{
    [SerializeField] Texture mTexture;
    [SerializeField] Shader mShader;

    public Texture mainTexture { get { return mTexture; } set { mTexture = value; } }
    public Shader shader { get { return mShader; } set { mShader = value; } }
}

public class UIPanel : MonoBehaviour
{
    [SerializeField] float mAlpha = 1f;

    public float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
}

public class UIRoot : MonoBehaviour
{
    /// <summary>The enabled roots.</summary>
    public static List<UIRoot> list = new List<UIRoot>();

    /// <summary>The height of the screen in UI units (a fixed-size root).</summary>
    public int activeHeight { get { return 720; } }

    void OnEnable() { list.Add(this); }
    void OnDisable() { list.Remove(this); }
}
