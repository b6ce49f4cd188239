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
        Assert.Equal(new[] { "0:0:hello", "0:0:你好，服务器" }, serverEvents.Skip(1).Take(2));
        Assert.Equal(new[] { "0:first", "0:第二条消息" }, clientEvents.Skip(1).Take(2));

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
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var received = new List<string>();
        var client = new Socket_Clinet();
        client.onReceivedChanged += (s, msg, type) => { lock (received) received.Add(type + ":" + msg); };
        client.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        using (Socket peer = listener.AcceptSocket())
        {
            byte[] frame = Encoding.GetEncoding("GB2312").GetBytes("\x02月球上的海\x03");
            peer.Send(frame, 0, 5, SocketFlags.None);
            Thread.Sleep(200);
            peer.Send(frame, 5, frame.Length - 5, SocketFlags.None);
            Assert.True(SpinWait.SpinUntil(() => received.Count >= 2, 5000));
            Assert.Equal("0:月球上的海", received[1]);
        }
        listener.Stop();
    }
}
