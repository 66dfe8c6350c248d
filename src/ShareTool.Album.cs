using UnityEngine;

/// <summary>The album's part of ShareTool: the picture being shared.</summary>
public partial class ShareTool
{
    public Texture2D CurrTexture2D;
}
