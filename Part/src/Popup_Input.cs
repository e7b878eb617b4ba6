using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Asks for a line of text. OK hands it to the callback and closes only when the callback agrees.
/// </summary>
public class Popup_Input : UIPopup
{
    public Text txtTitle;
    public InputField input;

    Func<string, bool> _callback;

    public void Initialize(string title, Func<string, bool> callback, int maxLength, string text)
    {
        txtTitle.text = title;
        _callback = callback;
        input.characterLimit = maxLength;
        input.text = text;
    }

    public override void OnOK()
    {
        PlayClick();
        if (_callback == null || _callback(input.text))
            Hide();
    }
}
