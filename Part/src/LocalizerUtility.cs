using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Texts by key from Resources/Localization.txt, one "key=text" line each, with string.Format
/// placeholders. An unknown key comes back as itself.
/// </summary>
public static class LocalizerUtility
{
    static Dictionary<string, string> _texts;

    public static string L(string key, params object[] args)
    {
        if (_texts == null)
        {
            _texts = new Dictionary<string, string>();
            var asset = Resources.Load<TextAsset>("Localization");
            if (asset != null)
            {
                foreach (var line in asset.text.Split('\n'))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0)
                        _texts[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).TrimEnd('\r').Replace("\\n", "\n");
                }
            }
        }

        string text;
        if (key == null || !_texts.TryGetValue(key, out text))
            text = key;
        if (args == null || args.Length == 0 || text == null)
            return text;
        return string.Format(text, args);
    }
}
