using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading.Tasks;

/// <summary>
/// A TCP client that frames each message as a 4-byte big-endian length followed by its bytes.
/// Its events are raised on socket threads, so listeners must hand them over to the main thread
/// (SocketManager queues them). Exactly one of OnClose, OnDisconnect and OnError ends a connection.
/// </summary>
public class SocketClient
{
    public enum Status
    {
        Closed,
        Connecting,
        Establish,
        OnMessage,
        Disconnect,
        Exception,
    }

    public event Action OnConnect;

    /// <summary>
    /// Raised when Close() ends the connection.
    /// </summary>
    public event Action OnClose;

    /// <summary>
    /// Raised when the peer ends the connection.
    /// </summary>
    public event Action OnDisconnect;

    /// <summary>
    /// Raised when connecting fails or a send or receive fails.
    /// </summary>
    public event Action<Exception> OnError;

    public event Action<ByteBuffer> OnMessage;

    private const int HeadLength = 4;

    private Socket socket;

    private readonly object sendLocker = new object();

    /// <summary>
    /// Guards curStatus and ended, so a connection ends once and its status never changes after.
    /// </summary>
    private readonly object statusLocker = new object();

    private volatile bool ended = false;

    private volatile Status curStatus = Status.Closed;
    public Status CurStatus
    {
        get
        {
            return curStatus;
        }
    }

    /// <summary>
    /// Returns at once; OnConnect or OnError follows on a socket thread.
    /// </summary>
    public void Connect(string host, int port)
    {
        curStatus = Status.Connecting;
        socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
        socket.NoDelay = true;
        // Not awaited: the connection runs on socket threads from here on.
        Task connecting = ConnectAndReceive(socket, host, port);
    }

    private async Task ConnectAndReceive(Socket s, string host, int port)
    {
        try
        {
            await s.ConnectAsync(host, port).ConfigureAwait(false);
            lock (statusLocker)
            {
                if (ended)
                    return;
                curStatus = Status.Establish;
            }
            if (OnConnect != null)
                OnConnect();

            byte[] readBuffer = new byte[8192];
            List<byte> pending = new List<byte>();
            while (true)
            {
                int count = await s.ReceiveAsync(new ArraySegment<byte>(readBuffer), SocketFlags.None).ConfigureAwait(false);
                if (count == 0)
                {
                    End(Status.Disconnect, null);
                    return;
                }
                pending.AddRange(new ArraySegment<byte>(readBuffer, 0, count));
                DispatchMessages(pending);
            }
        }
        catch (Exception ex)
        {
            End(Status.Exception, ex);
        }
    }

    /// <summary>
    /// Cuts whole messages off the front of pending; a partial one stays for the next read.
    /// </summary>
    private void DispatchMessages(List<byte> pending)
    {
        while (pending.Count >= HeadLength)
        {
            int length = new ByteBuffer(pending.GetRange(0, HeadLength).ToArray()).ReadInt();
            if (length < 0)
                throw new InvalidDataException("negative message length " + length);
            if (pending.Count < HeadLength + length)
                return;
            byte[] body = pending.GetRange(HeadLength, length).ToArray();
            pending.RemoveRange(0, HeadLength + length);
            if (ended)
                return;
            if (OnMessage != null)
                OnMessage(new ByteBuffer(body));
        }
    }

    public void SendMessage(ByteBuffer buffer)
    {
        if (curStatus != Status.Establish)
            return;
        // The frame is the message as a length-prefixed byte array.
        ByteBuffer frame = new ByteBuffer();
        frame.WriteBytes(buffer.ToBytes());
        try
        {
            lock (sendLocker)
            {
                socket.Send(frame.ToBytes());
            }
        }
        catch (Exception ex)
        {
            End(Status.Exception, ex);
        }
    }

    public void Close()
    {
        End(Status.Closed, null);
    }

    /// <summary>
    /// Closes the socket and raises the event for status, unless the connection has already ended.
    /// </summary>
    private void End(Status status, Exception ex)
    {
        lock (statusLocker)
        {
            if (ended)
                return;
            ended = true;
            curStatus = status;
        }
        if (socket != null)
        {
            // Shutdown first, so the peer sees an orderly end rather than a reset.
            try
            {
                if (socket.Connected)
                    socket.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException)
            {
            }
            socket.Close();
        }
        if (status == Status.Closed)
        {
            if (OnClose != null)
                OnClose();
        }
        else if (status == Status.Disconnect)
        {
            if (OnDisconnect != null)
                OnDisconnect();
        }
        else if (OnError != null)
        {
            OnError(ex);
        }
    }
}
