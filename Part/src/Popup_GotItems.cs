/*
 * Lists granted items by cloning a hidden template row for each item that has data, setting its
 * icon and name, and animating the icon for unit items. OK runs the base handling first, then the
 * optional callback.
 */
using UnityEngine;
using UnityEngine.UI;
using network;

public class Popup_GotItems : UIPopup {
    public delegate void Callback();
    Callback _callback;
    public Text txtDesc;
    public GameObject prefabItem;
    public Button btOK;
    public Button btCancel;
    public Text txtBtOK;

    public override void Awake()
    {
        base.Awake();

        // The template stays hidden, so only clones show.
        prefabItem.SetActive(false);
    }

    public void Initialize(string desc, TItem[] items, Callback callback = null) {
        _callback = callback;

        txtDesc.text = desc;

        foreach (var item in items)
        {
            var data = item.GetData();
            // Items with no data are skipped and get no row.
            if (data == null)
                continue;

            var clone = Utility.Clone(prefabItem, true);
            Utility.Get<Image>(clone, "Icon").sprite = data.sprite;

            Utility.Get<Text>(clone, "Name").text = item.GetNameDetails();

            // Unit items swap the static icon for the unit's animated sprite playing "down", when
            // the icon has an AnimatedSprite.
            if (data.unit != null)
            {
                var s = Utility.Get<AnimatedSprite>(clone, "Icon");
                if (s != null)
                {
                    s.resSprite = data.unit.resSprite;
                    s.Play("down");
                }
            }
        }
    }

    public void SetOKButton(string text)
    {
        // Any UITranslator on the label is disabled, when one exists, before the given text is
        // set.
        if(Utility.Get<UITranslator>(txtBtOK, null))
            Utility.Get<UITranslator>(txtBtOK, null).enabled = false;
        txtBtOK.text = text;
    }

    public override void OnOK () {
        base.OnOK ();

        // The callback is optional and runs only after base.OnOK.
        if(_callback!=null) {
            _callback();
        }
    }
}
