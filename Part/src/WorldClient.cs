using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using ProtoBuf;
using network;

/// <summary>
/// The connection to the world server. Requests go out as length-prefixed packets carrying their
/// message under the packet's kind; a reader thread queues what comes back, and Update hands each
/// answer to the callback of its id and every packet to MyGameManager as SOCKET_GOT_PACKET.
/// </summary>
public class WorldClient : MonoBehaviour
{
    public static readonly NetworkSerializer serializer = new NetworkSerializer();
    static WorldClient _instance;

    public string host = "127.0.0.1";
    public int port;

    class Pending
    {
        public Action<Packet> callback;
        public bool showLoading;
    }

    TcpClient _client;
    Stream _stream;
    long _lastID;
    readonly Dictionary<long, Pending> _pending = new Dictionary<long, Pending>();
    readonly ConcurrentQueue<Packet> _received = new ConcurrentQueue<Packet>();

    public static WorldClient Get()
    {
        return _instance;
    }

    protected virtual void Awake()
    {
        _instance = this;
    }

    void Connect()
    {
        _client = new TcpClient();
        _client.Connect(host, port);
        _stream = _client.GetStream();
        var stream = _stream;
        new Thread(() => ReadLoop(stream)) { IsBackground = true }.Start();
    }

    void ReadLoop(Stream stream)
    {
        try
        {
            Packet packet;
            while ((packet = (Packet)serializer.DeserializeWithLengthPrefix(stream, null, typeof(Packet), PrefixStyle.Base128, 0)) != null)
                _received.Enqueue(packet);
        }
        catch (Exception e)
        {
            Debug.LogWarning(e.Message);
        }
        // A null in the queue tells Update that the connection is gone.
        _received.Enqueue(null);
    }

    /// <summary>
    /// Sends a request with a new id. The callback gets the answer of that id, or null when the
    /// connection is lost first; the loading cover stays up until then.
    /// </summary>
    public void SendPacket(Packet.Type type, object msg, Action<Packet> callback, bool showLoading)
    {
        var packet = new Packet { type = type, id = ++_lastID };
        if (msg != null)
            Extensible.AppendValue(serializer, packet, (int)type, DataFormat.Default, msg);
        if (callback != null || showLoading)
            _pending[packet.id] = new Pending { callback = callback, showLoading = showLoading };
        if (showLoading)
            MyGameManager.Get().ShowLoading();

        try
        {
            if (_stream == null)
                Connect();
            lock (_stream)
            {
                serializer.SerializeWithLengthPrefix(_stream, packet, typeof(Packet), PrefixStyle.Base128, 0);
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning(e.Message);
            _received.Enqueue(null);
        }
    }

    protected virtual void Update()
    {
        Packet packet;
        while (_received.TryDequeue(out packet))
        {
            if (packet == null)
            {
                OnDisconnected();
                continue;
            }

            Pending pending;
            if (_pending.TryGetValue(packet.id, out pending))
            {
                _pending.Remove(packet.id);
                if (pending.showLoading)
                    MyGameManager.Get().HideLoading();
                if (pending.callback != null)
                    pending.callback(packet);
            }
            MyGameManager.Get().DispatchEvent(new GameEvent(GameEventType.SOCKET_GOT_PACKET, packet));
        }
    }

    void OnDisconnected()
    {
        // The reader's end and a failed send may both report one loss.
        if (_stream == null && _pending.Count == 0)
            return;
        Close();

        var pending = new List<Pending>(_pending.Values);
        _pending.Clear();
        foreach (var p in pending)
        {
            if (p.showLoading)
                MyGameManager.Get().HideLoading();
            if (p.callback != null)
                p.callback(null);
        }
        MyGameManager.Get().DispatchEvent(new GameEvent(GameEventType.SOCKET_GOT_PACKET, new Packet { type = Packet.Type.WORLD_DISCONNECT }));
    }

    void Close()
    {
        if (_client != null)
            _client.Close();
        _client = null;
        _stream = null;
    }

    protected virtual void OnDestroy()
    {
        Close();
    }
}
