using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using network;

/// <summary>
/// The local player as the world server last sent it.
/// </summary>
public class MyPlayer
{
    public long id;
    public TPlayer tplayer;
}

/// <summary>
/// The room the player is in, as the last ROOM_UPDATED carried it.
/// </summary>
public class Room
{
    public int mode;
    public TRoom troom;
}

/// <summary>
/// Lives for the whole game: keeps my player and room, opens popups under its canvas, shows
/// alerts, toasts and the loading cover, plays sound, and hands every event to the scene and the
/// open popups.
/// </summary>
public class MyGameManager : MonoBehaviour
{
    static MyGameManager _instance;

    public Canvas canvas;
    public GameObject panelLoading;
    public GameObject panelToast;
    public Text txtToast;
    public AudioSource musicSource;
    public AudioSource soundSource;

    public MyPlayer myPlayer;
    public Room room;
    [System.NonSerialized]
    public Scene_Base scene;
    public readonly List<UIPopup> popups = new List<UIPopup>();

    public static MyGameManager Get()
    {
        return _instance;
    }

    public bool isPopupOpening
    {
        get { return popups.Count > 0; }
    }

    void Awake()
    {
        _instance = this;
        DontDestroyOnLoad(gameObject);
        panelLoading.SetActive(false);
        panelToast.SetActive(false);
    }

    void Start()
    {
        WorldClient.Get().SendPacket(Packet.Type.UPDATE_PLAYER, new UpdatePlayer(), null, false);
    }

    public UIPopup ShowPopup(string name)
    {
        var obj = Instantiate(Resources.Load<GameObject>("Popups/" + name), canvas.transform);
        var popup = obj.GetComponent<UIPopup>();
        popups.Add(popup);
        popup.Show();
        return popup;
    }

    /// <summary>
    /// Closes the popup opened last.
    /// </summary>
    public void HidePopup()
    {
        if (popups.Count > 0)
            popups[popups.Count - 1].Hide();
    }

    /// <summary>
    /// OK answers 1, cancel 0.
    /// </summary>
    public void ShowAlert(Popup_Alert.Type type, string message, Action<int> callback = null)
    {
        var popup = ShowPopup("Popup_Alert") as Popup_Alert;
        popup.Initialize(type, message, callback);
    }

    public void ShowToast(string text)
    {
        txtToast.text = text;
        panelToast.SetActive(true);
        StopAllCoroutines();
        Utility.Run(this, () => panelToast.SetActive(false), 2f);
    }

    public void ShowLoading()
    {
        panelLoading.SetActive(true);
    }

    public void HideLoading()
    {
        panelLoading.SetActive(false);
    }

    public void HandleCommonStatus(int status, string message)
    {
        if (!string.IsNullOrEmpty(message))
            ShowAlert(Popup_Alert.Type.OK, message);
    }

    public void CheckRestorePurchase()
    {
        PlatformManager.Get().RestorePurchases();
    }

    /// <summary>
    /// Packets that change my player or my room update them first and raise their own event; then
    /// the event goes to the scene and to each open popup.
    /// </summary>
    public void DispatchEvent(GameEvent e)
    {
        if (e.type == GameEventType.SOCKET_GOT_PACKET)
        {
            var p = (Packet)e.args[0];
            if (p.type == Packet.Type.UPDATE_PLAYER)
            {
                var msg = Utility.Get<PlayerUpdated>(p);
                if (msg != null && msg.player != null)
                {
                    myPlayer = new MyPlayer { id = msg.player.id, tplayer = msg.player };
                    DispatchEvent(new GameEvent(GameEventType.MY_PLAYER_UPDATED));
                }
            }
            else if (p.type == Packet.Type.ROOM_UPDATED)
            {
                var msg = Utility.Get<RoomUpdated>(p);
                if (msg != null && msg.room != null)
                {
                    room = new Room { mode = msg.room.mode, troom = msg.room };
                    DispatchEvent(new GameEvent(GameEventType.MY_ROOM_UPDATED));
                }
            }
        }

        if (scene)
            scene.HandleEvent(e);
        foreach (var popup in popups.ToArray())
        {
            if (popup)
                popup.HandleEvent(e);
        }
    }
}
