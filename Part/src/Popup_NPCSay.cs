using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A character's line typed out letter by letter, then the answers to pick from, or a shop list.
/// </summary>
public class Popup_NPCSay : UIPopup
{
    public const float TYPING_DELAY = 0.03f;

    public Text txtName;
    public Text txtSay;
    public UITableView tableOptions;
    public UITableView tableShop;
    public string typingSound;

    /// <summary>
    /// Types the line; when it is all shown, calls onSaid and lists the options, whose click
    /// reports the option's index to onSelected.
    /// </summary>
    public void Say(string name, string text, string[] options, Action<int> onSelected, Action onSaid)
    {
        Show();
        StopAllCoroutines();
        txtName.text = name;
        txtSay.text = string.Empty;
        tableOptions.gameObject.SetActive(false);
        tableShop.gameObject.SetActive(false);
        StartCoroutine(Typing(text, options, onSelected, onSaid));
    }

    IEnumerator Typing(string text, string[] options, Action<int> onSelected, Action onSaid)
    {
        for (int i = 1; i <= text.Length; i++)
        {
            txtSay.text = text.Substring(0, i);
            if (!string.IsNullOrEmpty(typingSound) && i % 2 == 1)
                MyGameManager.Get().scene.PlaySound(typingSound);
            yield return new WaitForSeconds(TYPING_DELAY);
        }

        if (onSaid != null)
            onSaid();

        if (options != null)
        {
            tableOptions.gameObject.SetActive(true);
            tableOptions.Initialize(options.Length, (index, obj) => {
                Utility.Get<Text>(obj, "Text").text = options[index];
            }, (index) => {
                PlayClick();
                if (onSelected != null)
                    onSelected(index);
            });
        }
    }

    public void ShowShop(List<ResourceItem> items)
    {
        tableShop.gameObject.SetActive(true);
        tableShop.Initialize(items.Count, (index, obj) => {
            Utility.Get<Image>(obj, "Icon").sprite = items[index].sprite;
            Utility.Get<Text>(obj, "Name").text = items[index].name;
        }, null);
    }
}
