using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Translates its Text on start: the key is the text the Text holds.
/// </summary>
public class UITranslator : MonoBehaviour
{
    void Start()
    {
        var text = GetComponent<Text>();
        text.text = LocalizerUtility.L(text.text);
    }
}
