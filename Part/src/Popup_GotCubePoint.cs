/*
 * Animates a fill bar from oldPoint to newPoint, treating them as percentages, and shows text for
 * either a waiting time or the points gained. After the tween and a further 0.3 s, a positive
 * gotItemID switches to a fading-in completion panel with that item's icon and name; otherwise the
 * popup fades out. HideSoon fades the whole canvas group after a delay and then hides the popup.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using network;

public class Popup_GotCubePoint : UIPopup {

    public CanvasGroup canvasGroup;
    public GameObject panelSlider;
    public GameObject panelCompleted;
    public Image imgSlider;
    public Text txtSliderDesc;
    public CanvasGroup groupCompleted;
    public Image imgCompletedIcon;
    public Text txtCompletedDesc;
    
	public void Initialize(int oldPoint, int newPoint, long gotItemID, long untilAt, bool completed) {
        
        panelSlider.SetActive(true);
        panelCompleted.SetActive(false);
        
        // Points map to fill as value / 100, so 40 gives 0.4.
        imgSlider.fillAmount = oldPoint / 100f;
        // Completion pushes the target past a full bar, and the tween's x % 1 wraps it: 80 to 30
        // completed runs 0.8 to 1.3 and ends showing 0.3.
        if (completed)
            newPoint += 100;

        if (untilAt > 0)
        {
            // The wait is untilAt minus the current time passed to BeautyTime; otherwise the text
            // shows newPoint - oldPoint after the +100, so 80 to 30 completed shows 50.
            txtSliderDesc.text = LocalizerUtility.L("Popup_GotCubePoint_WaitUntilAt",
                Utility.BeautyTime((int)(untilAt - Utility.GetTime())));
        }
        else txtSliderDesc.text = LocalizerUtility.L("Popup_GotCubePoint_Desc", newPoint - oldPoint);

        DOTween.To((x) => {
            if(imgSlider)
                imgSlider.fillAmount = x % 1f;
        }, oldPoint / 100f, newPoint / 100f, 1f).OnComplete(() =>
        {
            Utility.Run(this, () =>
            {
                // The popup may have been destroyed during the 1 s tween and 0.3 s delay, so it is
                // checked before any panel is touched.
                if (this && gotItemID > 0)
                {
                    panelSlider.SetActive(false);
                    panelCompleted.SetActive(true);
                    groupCompleted.alpha = 0f;

                    groupCompleted.DOFade(1f, 0.3f);

                    var rs = ResourceItem.Get(gotItemID);
                    imgCompletedIcon.sprite = rs.sprite;
                    txtCompletedDesc.text = LocalizerUtility.L("Popup_GotCubePoint_Completed", rs.name);

                    // The completion panel stays 4 s before fading, against 3 s when no item was
                    // earned.
                    HideSoon(4f);
                    
                }
                else
                    HideSoon(3f);
            }, 0.3f);
        });
    }

    void HideSoon(float delay)
    {
        // Without a canvas group the popup never fades or hides itself.
        if (!canvasGroup)
            return;

        canvasGroup.DOFade(0f, 0.3f).SetDelay(delay).OnComplete(() =>
        {
            if(this)
                Hide();
        });
    }
}
