/*
 * Shows one timed cube in a list cell. Refresh binds a TCube, looks up its ResourceItem and fills
 * the name, icon and an optional animated preview, or hides them when given null. Update then runs
 * every frame, reading the remaining time from the bound cube. While time is left it shows a
 * countdown and an open-now cash price; once time runs out it shows an "openable" label instead.
 */
using UnityEngine;
using UnityEngine.UI;
using network;

public class Cell_Cube : MonoBehaviour
{
    [System.NonSerialized]
    public TCube tcube = null;
    ResourceItem _resItem = null;
    public Text txtName = null;
    public Text txtTime = null;
    public Image imgIcon = null;
    public GameObject panelOpenNow = null;
    public Text txtOpenNowPrice = null;

    /// <summary>
    /// Seconds left until tcube.endedAt, truncated to int, so it goes to zero or negative once the
    /// end time passes; for example, endedAt 1000 and current time 940.7 gives 59. It needs a
    /// non-null tcube.
    /// </summary>
    public int remainingTime
    {
        get
        {
            return (int)( tcube.endedAt - Utility.GetTime());
        }
    }
    /// <summary>
    /// Caches _resItem for Update's price lookup. Call it before Update sees a non-null tcube, or
    /// the price comes from a stale or null item.
    /// </summary>
    public void Refresh(TCube tcube)
    {
        this.tcube = tcube;

        if (tcube != null)
        {
            Utility.SetActive(imgIcon, true);

            _resItem = ResourceItem.Get(tcube.itemID);

            Utility.Get(this, "Panel_Name").SetActive(true);
            Utility.Get<Text>(this, "Name").text = _resItem.name;

            Utility.Get<Image>(this, "Icon").sprite = _resItem.sprite;
            var unitPreview = Utility.Get<AnimatedSprite>(imgIcon, "Icon");
            if (unitPreview != null)
            {
                // Only items with a unit get the animated preview; otherwise the component is
                // disabled and the static sprite set above stays.
                if (_resItem.unit != null)
                {
                    unitPreview.enabled = true;
                    unitPreview.resSprite = _resItem.unit.resSprite;
                    unitPreview.Play("down");
                }
                else
                {
                    unitPreview.enabled = false;
                }
            }
        }
        else
        {
            Utility.SetActive(imgIcon, false);

            _resItem = null;
            Utility.Get(this, "Panel_Name").SetActive(false);
        }
    }

    public void Update()
    {
        if (tcube == null)
        {
            panelOpenNow.SetActive(false);
            return;
        }

        int rt = remainingTime;

        // The price is recomputed every frame from rt, so it falls as the countdown runs.
        if (rt > 0)
        {
            txtOpenNowPrice.text = "" + _resItem.GetOpenNowCashPrice(rt);
            txtTime.text = LocalizerUtility.L("String_TimeLeft", new object[] { Utility.BeautyTime(rt) });
            panelOpenNow.SetActive(true);
        }
        else
        {
            txtTime.text = LocalizerUtility.L("Cell_Cube_Openable");
            panelOpenNow.SetActive(false);
        }
    }
}
