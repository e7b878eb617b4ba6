using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A message with OK, or with YES and NO; the callback gets 1 for OK or YES, 0 for NO.
/// </summary>
public class Popup_Alert : UIPopup
{
    public enum Type
    {
        OK,
        YES_NO,
    }

    public Text txtMessage;
    public Button btCancel;

    Action<int> _callback;

    public void Initialize(Type type, string message, Action<int> callback)
    {
        txtMessage.text = message;
        _callback = callback;
        Utility.SetActive(btCancel, type == Type.YES_NO);
    }

    public override void OnOK()
    {
        base.OnOK();
        if (_callback != null)
            _callback(1);
    }

    public void OnCancel()
    {
        PlayClick();
        Hide();
        if (_callback != null)
            _callback(0);
    }
}
