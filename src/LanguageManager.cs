using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Localisation: the table Resources/Language.txt holds one "id=text" a line (UTF-8), read once on first use.
/// Numeric ids are the same key whether given as int, uint or string.
/// </summary>
public class LanguageManager
{
    private static Dictionary<string, string> table;

    private static Dictionary<string, string> Table
    {
        get
        {
            if (table == null)
            {
                table = new Dictionary<string, string>();
                TextAsset asset = Resources.Load<TextAsset>("Language");
                if (asset == null)
                    throw new System.IO.FileNotFoundException("Language table not found: Resources/Language.txt");
                foreach (string line in asset.text.Split('\n'))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0)
                        table[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).TrimEnd('\r');
                }
            }
            return table;
        }
    }

    /// <summary>The text of key, formatted with args (string.Format); an unknown key gives the key itself.</summary>
    public static string GetLanguage(string key, params object[] args)
    {
        string text;
        if (!Table.TryGetValue(key, out text))
            return key;
        return args != null && args.Length > 0 ? string.Format(text, args) : text;
    }

    public static string GetLanguage(int key, params object[] args)
    {
        return GetLanguage(key.ToString(), args);
    }

    public static string GetLanguage(uint key)
    {
        return GetLanguage(key.ToString());
    }

    /// <summary>
    /// Localises the labels under root, inactive ones too: a label whose text is "@" + key gets the key's text.
    /// </summary>
    public static void FilterUILable(Transform root)
    {
        foreach (UILabel label in root.GetComponentsInChildren<UILabel>(true))
        {
            if (label.text != null && label.text.StartsWith("@"))
                label.text = GetLanguage(label.text.Substring(1));
        }
    }
}
