/*
 * Network events reach the test only when a frame is stepped: the client reports statuses through
 * SocketManager.OnSokectEvent, and WaitFor steps frames and polls the events list until the wanted
 * status appears or 5 s pass. Each test listens on a free loopback port, connects the shared
 * SocketManager and accepts the peer with the TcpListener. It then writes or reads raw bytes to
 * check the 4-byte length framing and ByteBuffer's most-significant-byte-first layout. The
 * constructor clears the static quit flag and drains old events before subscribing, and Dispose
 * disconnects so the next test starts unconnected.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

// SocketManager with SocketClient and ByteBuffer against a TCP peer on 127.0.0.1.
public class SocketTests : IDisposable
{
    private readonly TcpListener listener;
    private readonly List<SocketEvent> events = new List<SocketEvent>();
    private TcpClient peer;

    public SocketTests()
    {
        FrameDriver.Reset();
        // Each test is a new run of the application, so a quit in an earlier test is forgotten.
        typeof(SocketManager).GetField("_isQuit", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        SocketManager manager = SocketManager.Instance;
        // Events left queued by an earlier test go to nobody.
        FrameDriver.Step(0.02f);
        manager.OnSokectEvent += e => events.Add(e);
        // Port 0 lets the system pick a free port, which Port reads back once the listener has
        // started.
        listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
    }

    public void Dispose()
    {
        SocketManager.Instance.Disconnect();
        if (peer != null)
            peer.Close();
        listener.Stop();
    }

    private int Port
    {
        get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
    }

    // Steps frames until an event with the status has been delivered.
    private SocketEvent WaitFor(SocketClient.Status status)
    {
        // Sleeping between frames gives the socket's own thread time to queue events; on timeout
        // the message lists the statuses that did arrive.
        Stopwatch watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < 5000)
        {
            FrameDriver.Step(0.02f);
            SocketEvent e = events.FirstOrDefault(x => x.status == status);
            if (e != null)
                return e;
            Thread.Sleep(5);
        }
        throw new TimeoutException("no " + status + " event; got " + string.Join(",", events.Select(x => x.status)));
    }

    private NetworkStream ConnectPeer()
    {
        SocketManager.Instance.Connect("127.0.0.1", Port);
        // Blocks until the client's connection reaches the listener; Establish is seen only after
        // a frame delivers it.
        peer = listener.AcceptTcpClient();
        WaitFor(SocketClient.Status.Establish);
        return peer.GetStream();
    }

    private static byte[] ReadExactly(NetworkStream stream, int count)
    {
        byte[] bytes = new byte[count];
        // Stream.ReadExactly keeps reading until count bytes have arrived, and throws
        // EndOfStreamException if the peer closes first.
        stream.ReadExactly(bytes, 0, count);
        return bytes;
    }

    private static byte[] Frame(ByteBuffer buffer)
    {
        byte[] body = buffer.ToBytes();
        // Only the last prefix byte carries the length, so this framing holds for bodies of up to
        // 255 bytes.
        return new byte[] { 0, 0, 0, (byte)body.Length }.Concat(body).ToArray();
    }

    [Fact]
    public void ConnectGivesEstablish()
    {
        Assert.False(SocketManager.Instance.IsEstablish);
        ConnectPeer();
        Assert.True(SocketManager.Instance.IsEstablish);
    }

    [Fact]
    public void SentMessageArrivesFramedInNetworkOrder()
    {
        NetworkStream stream = ConnectPeer();
        ByteBuffer buffer = new ByteBuffer();
        buffer.WriteInt(0x01020304);
        buffer.WriteUShort(0x0506);
        buffer.WriteFloat(1.5f);
        buffer.WriteString("hé");
        SocketManager.Instance.SendMessage(buffer);

        // 17 is the body length: 4 for the int, 2 for the ushort, 4 for the float, and for "hé" a
        // 4-byte length of 3 followed by its 3 UTF-8 bytes. Every number goes most significant
        // byte first.
        byte[] expected = { 0, 0, 0, 17, 1, 2, 3, 4, 5, 6, 0x3F, 0xC0, 0, 0, 0, 0, 0, 3, (byte)'h', 0xC3, 0xA9 };
        Assert.Equal(expected, ReadExactly(stream, expected.Length));
    }

    [Fact]
    public void PeerMessageReadsBackEveryWidth()
    {
        NetworkStream stream = ConnectPeer();
        ByteBuffer sent = new ByteBuffer();
        sent.WriteInt(-123456789);
        sent.WriteUShort(65000);
        sent.WriteUInt(4000000000);
        sent.WriteLong(-1234567890123456789L);
        sent.WriteFloat(-2.75f);
        sent.WriteDouble(Math.PI);
        sent.WriteBytes(new byte[] { 9, 8, 7 });
        sent.WriteString("你好 world");
        stream.Write(Frame(sent));

        ByteBuffer got = WaitFor(SocketClient.Status.OnMessage).buffer;
        Assert.Equal(-123456789, got.ReadInt());
        Assert.Equal((ushort)65000, got.ReadUShort());
        Assert.Equal(4000000000u, got.ReadUInt());
        Assert.Equal(-1234567890123456789L, got.ReadLong());
        Assert.Equal(-2.75f, got.ReadFloat());
        Assert.Equal(Math.PI, got.ReadDouble());
        Assert.Equal(new byte[] { 9, 8, 7 }, got.ReadBytes());
        Assert.Equal("你好 world", got.ReadString());
        // The buffer holds exactly the frame's body, so one read past its end throws.
        Assert.Throws<System.IO.EndOfStreamException>(() => got.ReadInt());
    }

    [Fact]
    public void SplitAndJoinedFramesComeBackWhole()
    {
        NetworkStream stream = ConnectPeer();
        // Each body is 4 + 4 + 10n bytes, so the frames are 22, 32 and 42 bytes long, 96 in all;
        // the first write sends 89, leaving the last 7 bytes of the third frame.
        byte[] bytes = new int[] { 1, 2, 3 }.SelectMany(n =>
        {
            ByteBuffer b = new ByteBuffer();
            b.WriteInt(n);
            b.WriteString(new string('x', n * 10));
            return Frame(b);
        }).ToArray();
        // Two frames and a half in one write, then the rest a moment later.
        stream.Write(bytes, 0, bytes.Length - 7);
        stream.Flush();
        // The pause and the frame give the client a chance to read the first write before the rest
        // exists, so the third frame is split across reads.
        Thread.Sleep(50);
        FrameDriver.Step(0.02f);
        stream.Write(bytes, bytes.Length - 7, 7);

        Stopwatch watch = Stopwatch.StartNew();
        // Polls like WaitFor but counts, since three OnMessage events are needed.
        while (events.Count(e => e.status == SocketClient.Status.OnMessage) < 3 && watch.ElapsedMilliseconds < 5000)
        {
            FrameDriver.Step(0.02f);
            Thread.Sleep(5);
        }
        List<ByteBuffer> messages = events.Where(e => e.status == SocketClient.Status.OnMessage).Select(e => e.buffer).ToList();
        Assert.Equal(3, messages.Count);
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal(i + 1, messages[i].ReadInt());
            Assert.Equal(new string('x', (i + 1) * 10), messages[i].ReadString());
        }
    }

    [Fact]
    public void PeerClosingGivesDisconnect()
    {
        ConnectPeer();
        peer.Close();
        WaitFor(SocketClient.Status.Disconnect);
        Assert.False(SocketManager.Instance.IsEstablish);
        // A close from the peer is reported as Disconnect alone, with no Exception or Closed
        // event.
        Assert.DoesNotContain(events, e => e.status == SocketClient.Status.Exception || e.status == SocketClient.Status.Closed);
    }

    [Fact]
    public void DisconnectGivesClosed()
    {
        NetworkStream stream = ConnectPeer();
        SocketManager.Instance.Disconnect();
        WaitFor(SocketClient.Status.Closed);
        Assert.False(SocketManager.Instance.IsEstablish);
        // The peer sees the connection end, and the client reports nothing more.
        Assert.Equal(0, stream.Read(new byte[1], 0, 1));
        FrameDriver.Step(0.02f);
        // Establish and Closed are the only events; the extra frame brings nothing else.
        Assert.Single(events, e => e.status != SocketClient.Status.Establish);
    }

    [Fact]
    public void RefusedPortGivesException()
    {
        int port = Port;
        // With the listener stopped nothing accepts on the port, so the connect is refused.
        listener.Stop();
        SocketManager.Instance.Connect("127.0.0.1", port);
        Assert.IsType<SocketException>(WaitFor(SocketClient.Status.Exception).ex);
        Assert.False(SocketManager.Instance.IsEstablish);
    }

    [Theory]
    [InlineData("", 1000)]
    [InlineData("127.0.0.1", 70000)]
    public void BadArgumentsGiveExceptionWithoutConnecting(string host, int port)
    {
        SocketManager.Instance.Connect(host, port);
        // An empty host or a port above 65535 fails before any socket exists; IsAssignableFrom
        // also accepts subclasses of ArgumentException.
        Assert.IsAssignableFrom<ArgumentException>(WaitFor(SocketClient.Status.Exception).ex);
        Assert.Null(SocketManager.Instance.socket);
    }

    [Fact]
    public void NoQueuedEventAfterQuit()
    {
        SocketManager.Instance.Connect("", 1000);
        // The bad connect queues an Exception event, but quitting before the next frame means it
        // is never delivered.
        FrameDriver.Quit();
        FrameDriver.Step(0.02f);
        Assert.Empty(events);
    }
}
