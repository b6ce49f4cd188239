/*
 * Runs the socket server and client end to end over loopback and checks the events each one
 * raises. Each test records every event as text in a list, locking it against callback threads. It
 * starts listening on a free port, connects, then polls the list with SpinWait until the expected
 * count arrives or the wait times out. Where a test needs to control the exact bytes sent, a raw
 * TcpListener or TcpClient peer takes one side's place, so it can produce split frames or an
 * overfull server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using tools.form;
using Xunit;

public class SocketTests
{
    [Fact]
    public void ServerAndClientExchangeFramedMessagesInOrder()
    {
        var serverEvents = new List<string>();
        var clientEvents = new List<string>();
        var server = new Socket_Server();
        // Records each event as type:index:message. The assertions below show type 1 for a connect
        // and type 0 for data, with index 0 for the first client.
        server.onServerReceivedChanged += (s, msg, type, n) => { lock (serverEvents) serverEvents.Add(type + ":" + n + ":" + msg); };
        int port = Ui.FreePort();
        server.StartListening(port);

        var client = new Socket_Clinet();
        client.onReceivedChanged += (s, msg, type) => { lock (clientEvents) clientEvents.Add(type + ":" + msg); };
        Assert.True(client.Connect("127.0.0.1", port));
        Assert.True(SpinWait.SpinUntil(() => clientEvents.Count > 0 && serverEvents.Count > 0, 5000));
        Assert.StartsWith("1:Client Connect to", clientEvents[0]);
        Assert.StartsWith("1:0:Client", serverEvents[0]);

        Assert.Equal(1, client.SendTo("hello"));
        Thread.Sleep(100);
        client.SendTo("你好，服务器");
        server.SendTo(0, "first");
        Thread.Sleep(100); // the second message comes in a read of its own
        server.SendTo(0, "第二条消息");
        Assert.True(SpinWait.SpinUntil(() => serverEvents.Count >= 3 && clientEvents.Count >= 3, 5000));
        // Skip(1) drops the connect event, so the next two entries must be the two messages, in
        // send order and with type 0.
        Assert.Equal(new[] { "0:0:hello", "0:0:你好，服务器" }, serverEvents.Skip(1).Take(2));
        Assert.Equal(new[] { "0:first", "0:第二条消息" }, clientEvents.Skip(1).Take(2));

        // Closing slot 0 from the server sets nClient to -1 at once. The client then raises a
        // fourth event whose type is not 0, and reports IsConnected false.
        server.Close(0);
        Assert.Equal(-1, server.myClient[0].nClient);
        Assert.True(SpinWait.SpinUntil(() => clientEvents.Count >= 4, 5000));
        Assert.NotEqual("0", clientEvents[3].Split(':')[0]);
        Assert.False(client.IsConnected);
        server.StopListening();
    }

    [Fact]
    public void ClientJoinsAFrameSplitAcrossTwoReads()
    {
        // Port 0 lets the system choose the port. The listener plays the server, so the test
        // controls how the frame is split.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var received = new List<string>();
        var client = new Socket_Clinet();
        client.onReceivedChanged += (s, msg, type) => { lock (received) received.Add(type + ":" + msg); };
        client.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        using (Socket peer = listener.AcceptSocket())
        {
            // Each of these characters takes two bytes in GB2312. The first five bytes are
            // therefore the start byte 0x02 plus two characters, and the rest, ending in 0x03,
            // follows 200 ms later. The client must join both reads into one message.
            byte[] frame = Encoding.GetEncoding("GB2312").GetBytes("\x02月球上的海\x03");
            peer.Send(frame, 0, 5, SocketFlags.None);
            Thread.Sleep(200);
            peer.Send(frame, 5, frame.Length - 5, SocketFlags.None);
            Assert.True(SpinWait.SpinUntil(() => received.Count >= 2, 5000));
            Assert.Equal("0:月球上的海", received[1]);
        }
        listener.Stop();
    }

    //一方关闭后另一方收到 Close 事件；回调线程不漏出异常（漏出会结束进程）
    [Fact]
    public void ACloseOnEitherSideRaisesTheOtherSidesCloseEvent()
    {
        // Counts exceptions that reach the AppDomain from any thread during the loop; none are
        // expected.
        int escaped = 0;
        UnhandledExceptionEventHandler count = (s, e) => Interlocked.Increment(ref escaped);
        AppDomain.CurrentDomain.UnhandledException += count;
        try
        {
            for (int run = 0; run < 20; run++)
            {
                var serverEvents = new List<string>();
                var clientEvents = new List<string>();
                var server = new Socket_Server();
                server.onServerReceivedChanged += (s, msg, type, n) => { lock (serverEvents) serverEvents.Add(msg); };
                int port = Ui.FreePort();
                server.StartListening(port);
                var client = new Socket_Clinet();
                client.onReceivedChanged += (s, msg, type) => { lock (clientEvents) clientEvents.Add(msg); };
                client.Connect("127.0.0.1", port);
                Assert.True(SpinWait.SpinUntil(() => clientEvents.Count > 0 && serverEvents.Count > 0, 5000));
                client.SendTo("hello");
                server.SendTo(0, "hi");
                Assert.True(SpinWait.SpinUntil(() => clientEvents.Count > 1 && serverEvents.Count > 1, 5000));

                // Even runs close from the client and odd runs from the server, so each direction
                // is tried ten times.
                bool clientCloses = run % 2 == 0;
                List<string> other = clientCloses ? serverEvents : clientEvents;
                if (clientCloses) client.Close(); else server.Close(0);
                // Entries 0 and 1 are the connect and the data, so the close event is the third
                // entry on the side that did not close.
                Assert.True(SpinWait.SpinUntil(() => other.Count > 2, 5000));
                Assert.Matches(@"^Client 127\.0\.0\.1:\d+, Close$", other[2]);
                // Both sides are shut down before the next run. The final wait is not asserted and
                // only lets late events arrive.
                if (clientCloses) server.Close(); else client.Close();
                server.StopListening();
                SpinWait.SpinUntil(() => clientEvents.Count > 2 && serverEvents.Count > 2, 2000);
            }
            Thread.Sleep(200);
            Assert.Equal(0, escaped);
        }
        finally
        {
            AppDomain.CurrentDomain.UnhandledException -= count;
        }
    }

    [Fact]
    public void ServerJoinsASplitFrameAndRaisesFramesInOrder()
    {
        var received = new List<string>();
        var server = new Socket_Server();
        // Sleeping on A1 means a later frame would overtake it if frames were raised out of order.
        server.onServerReceivedChanged += (s, msg, type, n) =>
        {
            if (msg == "A1")
                Thread.Sleep(300); //处理较慢时，后到的帧也不能抢先
            lock (received) received.Add(type + ":" + msg);
        };
        int port = Ui.FreePort();
        server.StartListening(port);
        using (TcpClient peer = new TcpClient("127.0.0.1", port))
        {
            Socket socket = peer.Client;
            byte[] frame = Encoding.GetEncoding("GB2312").GetBytes("\x02月球上的海\x03");
            socket.Send(frame, 0, 5, SocketFlags.None);
            Thread.Sleep(200);
            socket.Send(frame, 5, frame.Length - 5, SocketFlags.None);
            Assert.True(SpinWait.SpinUntil(() => received.Count >= 2, 5000));
            Assert.Equal("0:月球上的海", received[1]);

            // Two whole frames arrive in one send and a third in a later read. All three must come
            // out in send order despite the delay on A1.
            socket.Send(Encoding.ASCII.GetBytes("\u0002A1\u0003\u0002A2\u0003"));
            Thread.Sleep(100);
            socket.Send(Encoding.ASCII.GetBytes("\u0002B\u0003"));
            Assert.True(SpinWait.SpinUntil(() => received.Count >= 5, 5000));
            Assert.Equal(new[] { "0:A1", "0:A2", "0:B" }, received.Skip(2));
        }
        server.Close();
        server.StopListening();
    }

    //满 300 个客户端时，下一个被拒绝并关掉；空出位置后照常接受
    [Fact]
    public void ServerRefusesTheClientPastItsLimitAndAcceptsOnceASlotFrees()
    {
        int joined = 0, refused = 0;
        var server = new Socket_Server();
        server.onServerReceivedChanged += (s, msg, type, n) =>
        {
            if (type == 1) Interlocked.Increment(ref joined);
            // Type -1 with index 300 marks the refusal of the client past the limit.
            if (type == -1 && n == 300) Interlocked.Increment(ref refused);
        };
        int port = Ui.FreePort();
        server.StartListening(port);
        var clients = new List<TcpClient>();
        try
        {
            for (int i = 0; i < 300; i++)
                clients.Add(new TcpClient("127.0.0.1", port));
            Assert.True(SpinWait.SpinUntil(() => joined == 300, 10000));
            TcpClient extra = new TcpClient("127.0.0.1", port);
            clients.Add(extra);
            extra.ReceiveTimeout = 5000;
            // A read of 0 bytes means the server closed the extra connection. ReceiveTimeout stops
            // the read from blocking past five seconds.
            Assert.Equal(0, extra.GetStream().Read(new byte[1], 0, 1));
            Assert.Equal(1, refused);

            server.Close(0);
            clients.Add(new TcpClient("127.0.0.1", port));
            Assert.True(SpinWait.SpinUntil(() => joined == 301, 5000));
        }
        finally
        {
            foreach (TcpClient c in clients)
                c.Close();
            server.Close();
            server.StopListening();
        }
    }

    [Fact]
    public void StopListeningFreesThePortForTheNextStart()
    {
        var events = new List<string>();
        var server = new Socket_Server();
        server.onServerReceivedChanged += (s, msg, type, n) => { lock (events) events.Add(type + ":" + msg); };
        int port = Ui.FreePort();
        server.StartListening(port);
        // After StopListening returns, the port must refuse connections, and a second
        // StartListening on it must accept again.
        server.StopListening();
        Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));

        server.StartListening(port);
        using (new TcpClient("127.0.0.1", port))
            Assert.True(SpinWait.SpinUntil(() => events.Count > 0, 5000));
        Assert.StartsWith("1:Client", events[0]);
        server.Close();
        server.StopListening();
    }
}
