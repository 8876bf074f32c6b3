/*
 * SocketClient callbacks are queued under a lock, and Update later drains the queue on the main
 * thread, passing each event to OnSokectEvent subscribers. Connect replaces any current client and
 * wires its callbacks to handlers that each enqueue one SocketEvent. The singleton is created
 * lazily and kept across scenes. Quitting raises OnUnload once, stops draining and closes the
 * socket.
 */
using System;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// In the shown handlers, status is set every time, buffer only for OnMessage and ex only for
/// Exception.
/// </summary>
public class SocketEvent
{
    public SocketClient.Status status;

    public ByteBuffer buffer;

    public Exception ex;

}

/// <summary>
/// 网络事件管理
/// </summary>
public class SocketManager : MonoBehaviour
{

    #region Socket事件管理
    static bool _isQuit = false;

    public event Action<SocketEvent> OnSokectEvent;

    public event Action OnUnload;

    private static readonly object locker = new object();

    private static readonly Queue<SocketEvent> mEvents = new Queue<SocketEvent>();

    private static SocketManager _instance;

    public static SocketManager Instance
    {
        get
        {
            if (_instance == null && !_isQuit)
            {
                GameObject obj = new GameObject("NetworkManager");
                _instance = obj.AddComponent<SocketManager>();
                DontDestroyOnLoad(obj);
            }
            return _instance;
        }
    }

    void Awake()
    {
    }

    void OnApplicationQuit()
    {
        _isQuit = true;
        // OnUnload is cleared after it is raised, so subscribers run once.
        if (OnUnload != null)
        {
            OnUnload();
            OnUnload = null;
        }
        Dispose();
        Debug.Log("~NetworkManager was destroy");
    }

    private bool stopMark = false;
    void Update()
    {
        // After Dispose, events still in the queue are never delivered.
        if (stopMark)
        {
            return;
        }
        if (mEvents.Count > 0)
        {
            // Each dequeue takes the lock on its own, so handlers run outside the lock. Events
            // queued while the loop runs are delivered in the same frame.
            while (mEvents.Count > 0)
            {
                SocketEvent e;
                lock (locker)
                {
                    e = mEvents.Dequeue();
                }
                if (OnSokectEvent != null)
                {
                    OnSokectEvent(e);
                }
            }
        }
    }

    private void AddSocketEvent(SocketEvent e)
    {
        lock (locker)
        {
            mEvents.Enqueue(e);
        }
    }

    #region Socket事件管理
    private void HandlerSocketError(Exception ex)
    {
        SocketEvent e = new SocketEvent()
        {
            status = SocketClient.Status.Exception,
            ex = ex
        };
        AddSocketEvent(e);
    }

    private void HandleSocketClose()
    {
        SocketEvent e = new SocketEvent()
        {
            status = SocketClient.Status.Closed
        };
        AddSocketEvent(e);
    }

    private void HandleSocketConnect()
    {
        SocketEvent e = new SocketEvent()
        {
            status = SocketClient.Status.Establish
        };
        AddSocketEvent(e);
    }

    private void HandleSocketMessage(ByteBuffer buffer)
    {
        SocketEvent e = new SocketEvent()
        {
            status = SocketClient.Status.OnMessage,
            buffer = buffer
        };
        AddSocketEvent(e);
    }

    private void HandleSocketDisconnect()
    {
        SocketEvent e = new SocketEvent()
        {
            status = SocketClient.Status.Disconnect
        };
        AddSocketEvent(e);
    }
    #endregion

    private SocketClient _socket;
    public SocketClient socket
    {
        get
        {
            return _socket;
        }
    }

    public void Connect(string host, int port)
    {
        if (string.IsNullOrEmpty(host))
        {
            // Invalid arguments become Exception events instead of throws, so callers see them on
            // the next Update; port 70000, for example, fails this range check.
            HandlerSocketError(new ArgumentNullException("host", "host is invalid"));
            return;
        }
        if (port < 0 || port > 65535)
        {
            HandlerSocketError(new ArgumentOutOfRangeException("port", "port is invalid"));
            return;
        }
        // The old client is closed and dropped before the new one is created and subscribed, so
        // the manager holds at most one client.
        lock (locker)
        {
            Disconnect();
            _socket = new SocketClient();
            _socket.OnConnect += new Action(HandleSocketConnect);
            _socket.OnClose += new Action(HandleSocketClose);
            _socket.OnDisconnect += new Action(HandleSocketDisconnect);
            _socket.OnError += new Action<Exception>(HandlerSocketError);
            _socket.OnMessage += new Action<ByteBuffer>(HandleSocketMessage);
            _socket.Connect(host, port);
        }

    }

    public bool IsEstablish
    {
        get
        {
            // False before Connect and after Disconnect, because the field is null then.
            return ((_socket != null) && (_socket.CurStatus == SocketClient.Status.Establish));
        }
    }

    public void SendMessage(ByteBuffer buffer)
    {
        // With no client, the buffer is dropped without error.
        if (_socket == null)
        {
            return;
        }
        _socket.SendMessage(buffer);
    }

    public void Disconnect()
    {
        if (_socket != null)
        {
            _socket.Close();
        }
        _socket = null;
    }

    public void Dispose()
    {
        stopMark = true;
        Disconnect();
    }
    #endregion

}
