using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 敏感词: the words of Resources/UnsafeWords.txt (one a line); a text containing one, in any case, is not allowed.
/// </summary>
public class unsafeconfig
{
    private static List<string> words;

    public static bool CheckTextSafe(string text)
    {
        if (words == null)
        {
            words = new List<string>();
            TextAsset asset = Resources.Load<TextAsset>("UnsafeWords");
            if (asset != null)
                foreach (string line in asset.text.Split('\n'))
                    if (line.Trim().Length > 0)
                        words.Add(line.Trim().ToLowerInvariant());
        }
        string lower = text.ToLowerInvariant();
        foreach (string word in words)
            if (lower.Contains(word))
                return false;
        return true;
    }
}
