/*
 * Runs the shop scene, where an NPC dialog is the main menu. InitNPCSay offers choices that lead
 * to avatar, mad-avatar and special item lists, the mystery tab, a chat line or leaving; each
 * submenu's Leave option calls InitNPCSay again to return to the menu. Refresh fills the coin and
 * ruby labels from the local player. It is hooked to ItemManager's Refresh event from Awake to
 * OnDestroy and also runs on player-update events. HandleEvent routes server packets, and
 * ShowCenterText fades a banner in and out.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;
using network;
using DG.Tweening;

public class Scene_Shop : Scene_Base
{
    UIPopup _lastPopup = null;
    ResourceItem _lastCashItem = null;
    public GameObject panelCenterLabel = null;
    public Text txtCenterLabel = null;
    public Text txtLobby = null;
    public Text txtMyCoin = null;
    public Text txtMyRuby = null;
    public GameObject panelNormal = null;
    public GameObject panelSpecial = null;
    public Popup_NPCSay npcSay = null;
    public UITabManager tabManager = null;
    /// <summary>
    /// hideInAwake is set before base.Awake runs. The Refresh subscription is paired with the
    /// removal in OnDestroy, so the manager stops calling into this scene once it is gone.
    /// </summary>
    public override void Awake()
    {
        npcSay.hideInAwake = false;
        base.Awake();

        ItemManager.Get().Refresh += Refresh;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        ItemManager.Get().Refresh -= Refresh;
    }

    /// <summary>
    /// Refresh runs once here so the currency labels are filled before any event arrives. The tab
    /// listener reopens the NPC main menu whenever tab 0 becomes selected.
    /// </summary>
    public override void Start()
    {
        base.Start();

        MyGameManager.Get().CheckRestorePurchase();
        PlatformManager.Get().ShowPromotion("shop");

        npcSay.typingSound = "fx_temi";

        PlayMusic("bgm_shop");
        Refresh();
        tabManager.onChanged.AddListener(() =>
        {
            MyGameManager.Get().scene.PlayClick();

            if (tabManager.selected == 0)
            {
                InitNPCSay();
            }
        });
    }
    /// <summary>
    /// Leave (choice 0) returns to the main menu. The final callback opens the shop with every item
    /// whose shopTab is Avatar and whose visible flag is true.
    /// </summary>
    void OnShopTabAvatar()
    {
        npcSay.Say("", LocalizerUtility.L("Scene_Shop_NPCSay_2"), new string[] { LocalizerUtility.L("Scene_Shop_NPCSay_1_Leave") },
            (selected) => {
                if (selected == 0)
                {
                    InitNPCSay();
                }
            },
            () => {
                npcSay.ShowShop(ResourceManager.Get().items.Values.ToList().FindAll(x=>x.shopTab == ResourceItem.ShopTab.Avatar && x.visible==true));

            });
    }

    void OnShopTabMadAvatar()
    {
        npcSay.Say("", LocalizerUtility.L("Scene_Shop_NPCSay_3"), new string[] { LocalizerUtility.L("Scene_Shop_NPCSay_1_Leave") },
            (selected) => {
                if (selected == 0)
                {
                    InitNPCSay();
                }
            },
            () => {
                npcSay.ShowShop(ResourceManager.Get().items.Values.ToList().FindAll(x => x.shopTab == ResourceItem.ShopTab.MadAvatar && x.visible == true));

            });
    }


    /// <summary>
    /// The choice index follows the order of the option array: 0 avatar, 1 mad avatar, 2 special, 3
    /// mystery tab, 4 chat. Any other index, which is Leave at 5, ends in a goodbye line.
    /// </summary>
    void InitNPCSay()
    {
        npcSay.Say("", LocalizerUtility.L("Scene_Shop_NPCSay_1"),
            new string[] { LocalizerUtility.L("Scene_Shop_NPCSay_1_Buy_Avatar"), LocalizerUtility.L("Scene_Shop_NPCSay_1_Buy_MadAvatar"), LocalizerUtility.L("Scene_Shop_NPCSay_1_Buy_Special"), LocalizerUtility.L("Scene_Shop_NPCSay_1_Mystery"), LocalizerUtility.L("Scene_Shop_NPCSay_1_Chat"), LocalizerUtility.L("Scene_Shop_NPCSay_1_Leave") },
            (selected) => {
                if (selected == 0)
                {
                    OnShopTabAvatar();
                }
                else if(selected == 1)
                {
                    OnShopTabMadAvatar();
                }
                else if (selected == 2)
                {
                    npcSay.Say("", LocalizerUtility.L("Scene_Shop_NPCSay_Special"), new string[] { LocalizerUtility.L("Scene_Shop_NPCSay_1_Leave") },
                        (selected2) => {
                            if (selected2 == 0)
                            {
                                InitNPCSay();
                            }
                        },
                        () => {
                            npcSay.ShowShop( ResourceManager.Get().items.Values.ToList().FindAll(x=>x.shopTab == ResourceItem.ShopTab.Special && x.visible==true));
                        });
                }
                else if(selected == 3)
                {

                    // Mystery has no dialog of its own; it switches the UI to tab 1.
                    tabManager.selected = 1;
                }
                else if(selected == 4)
                {
                    npcSay.Say("", LocalizerUtility.L("Scene_Shop_NPCSay_4"),
                        new string[] { LocalizerUtility.L("Scene_Shop_NPCSay_1_Leave") },
                        (selected2) => {
                            if (selected2 == 0)
                            {
                                InitNPCSay();
                            }
                        }, null);
                }
                else
                {
                    // The goodbye offers no choices. Its callback waits 0.5 seconds through
                    // Utility.Run, then goes to the lobby.
                    npcSay.Say("", LocalizerUtility.L("Scene_Shop_NPCSay_5"),null, null,()=>{
                        Utility.Run(this, () => OnLobby(), 0.5f);
                    });
                }
            }, null);
    }

    public void OnBingo()
    {
        PlayClick();

        MyGameManager.Get().ShowPopup("Popup_Bingo");
    }
    public void OnLobby()
    {
        PlayClick();
        GoScene("Scene_Lobby", false);
    }

    public void OnFreeRuby()
    {
        PlayClick();
        PlatformManager.ShowOfferwall();
    }

    public void OnSetting()
    {
        PlayClick();

        var popup = MyGameManager.Get().ShowPopup("Popup_Settings") as Popup_Settings;
        popup.Initialize(false);
    }

    public void OnFriends()
    {
        PlayClick();

        MyGameManager.Get().ShowPopup("Popup_Friends");
    }

    /// <summary>
    /// When there is no local player yet, it returns early and leaves the labels unchanged. The
    /// "{0:n0}" format adds group separators and no decimals under the current culture, so 1234567
    /// shows as "1,234,567" in en-US.
    /// </summary>
    public override void Refresh()
    {
        base.Refresh();

        var myPlayer = MyGameManager.Get().myPlayer;

        if (myPlayer == null)
            return;

        txtMyCoin.text = string.Format("{0:n0}", myPlayer.tplayer.@private.gameMoney);
        txtMyRuby.text = string.Format("{0:n0}", myPlayer.tplayer.@private.cashMoney);
    }

    public void OnEnable()
    {
    }

    public void OnBuyMegaphone()
    {
        PlayClick();

        ItemManager.Get().BuyMegaphone();
    }

    void HandleUseItemResult(Packet p)
    {
        // A null packet returns at once, so the loading indicator stays up.
        if (p == null) return;

        MyGameManager.Get().HideLoading();
    }

    public void OnAddCoin()
    {
        MyGameManager.Get().ShowPopup("Popup_CoinShop");
    }

    public void OnAddRuby()
    {
        MyGameManager.Get().ShowPopup("Popup_RubyShop");
    }

    /// <summary>
    /// Escape closes an open popup first, and only goes back to the lobby when no popup is open.
    /// </summary>
    public override void Update()
    {
        base.Update();

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (MyGameManager.Get().isPopupOpening)
            {
                MyGameManager.Get().HidePopup();
            }
            else
            {
                OnBack();
            }
        }
    }

    public void OnBack()
    {
        OnLobby();
    }

    /// <summary>
    /// Packet events carry the Packet as args[0]. Only the center label and compose-cubes results
    /// act here.
    /// </summary>
    public override void HandleEvent(GameEvent e)
    {
        base.HandleEvent(e);

        if (e.type == GameEventType.MY_PLAYER_UPDATED)
        {
            Refresh();
        }
        else if (e.type == GameEventType.SOCKET_GOT_PACKET)
        {
            Packet p = e.args[0] as Packet;

            if (p.type == Packet.Type.WORLD_DISCONNECT)
            {
            }
            else if (p.type == Packet.Type.SEND_CENTER_LABEL)
            {
                SendCenterLabel msg = Utility.Get<SendCenterLabel>(p);
                ShowCenterText(msg.text);
            }
            else if (p.type == Packet.Type.COMPOSE_CUBES_RESULT)
            {
                ComposeCubesResult msg = Utility.Get<ComposeCubesResult>(p);
                // The status is shown through the shared handler before the loading indicator
                // started for the compose request is hidden.
                MyGameManager.Get().HandleCommonStatus(msg.status, msg.message);
                MyGameManager.Get().HideLoading();
            }
        }
        else if (e.type == GameEventType.SHOW_ITEMS_TAB)
        {
            // The scene switches to tab 0 and then jumps straight into the submenu for the item's
            // shop tab. Items from other tabs, or a null item, get only the tab switch.
            TItem item = e.args[0] as TItem;
            tabManager.selected = 0;
            if (item != null)
            {
                if ( item.GetData().shopTab == ResourceItem.ShopTab.Avatar)
                {
                    OnShopTabAvatar();
                }
                else if ( item.GetData().shopTab == ResourceItem.ShopTab.MadAvatar)
                {
                    OnShopTabMadAvatar();
                }
            }
        }
    }

    /// <summary>
    /// Each call sends an empty UpdatePlayer request so the server can push fresh player data.
    /// </summary>
    public void OnApplicationFocus()
    {
        WorldClient.Get().SendPacket(Packet.Type.UPDATE_PLAYER, new UpdatePlayer() { }, null, false);
    }

    #region Center Label
    /// <summary>
    /// Existing tweens on the CanvasGroup are killed first, so a pending fade-out from an earlier
    /// message cannot hide this one. The sequence is a 0.3 s fade in, a 4 s hold, a 0.3 s fade out,
    /// then deactivation, about 4.6 s in all.
    /// </summary>
    public void ShowCenterText(string text)
    {
        panelCenterLabel.SetActive(true);

        DOTween.Kill(Utility.Get<CanvasGroup>(panelCenterLabel));
        txtCenterLabel.text = text;
        Utility.Get<CanvasGroup>(panelCenterLabel).DOFade(1, 0.3f).OnComplete(() =>
        {
            Utility.Get<CanvasGroup>(panelCenterLabel).DOFade(0, 0.3f).SetDelay(4).OnComplete(() =>
            {
                panelCenterLabel.SetActive(false);
            });
        });
    }
    #endregion
}
