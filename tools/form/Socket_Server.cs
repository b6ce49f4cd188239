/*
 * A TCP server that accepts up to 300 clients into a fixed slot array, receives GB2312 text from
 * each, splits it into frames between start and end marker strings, and reports frames, joins,
 * closes and errors through one event carrying a type code and slot index. StartListening binds
 * and starts the accept loop; acceptCallback claims a free slot and starts readCallback, which
 * re-arms itself after each chunk until the peer closes or an error occurs. Close and
 * StopListening tear down slots and the listener, and SendTo wraps outgoing text in the same
 * markers. The event can be raised on socket callback threads rather than the caller's thread.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;

namespace tools.form
{
    /// <summary>
    /// nType is 0 for a data frame, 1 for a join, 2 when a receive finds the socket no longer
    /// connected, -1 for refusals, closes and general errors, and a socket error code for
    /// SocketException; nClient is the slot index.
    /// </summary>
    public delegate void onServerReceiveEventHandler(object sender, string value, int nType, int nClient);

    public class Socket_Server
    {
        /// <summary>
        /// A struct, so each copy stored as AsyncState is separate: updates made through a copy in
        /// readCallback do not reach the array slot.
        /// </summary>
        public struct myClientState
        {
            public int nClient;
            public Socket workSocket;
            public byte[] bRecvBuffer;
            public string strRecvBuffer;
            public bool isConnected;
        }

        /// <summary>
        /// 64 KB per slot, allocated up front for all 300 slots: 300 × 65,536 = 19,660,800 bytes,
        /// about 19.7 MB held for the life of the server.
        /// </summary>
        private const int nBufferSize = 1024*64;
        private const int nMaxClient = 300;

        /// <summary>
        /// A slot is free when nClient is negative; an occupied slot has nClient equal to its own
        /// index.
        /// </summary>
        public myClientState[] myClient = new myClientState[nMaxClient];
        private bool isAccepting = false;
        private Socket listenSocket = null;     //StartListening 的监听套接字，StopListening 关闭它

        private onServerReceiveEventHandler receivedHandler;
        public event onServerReceiveEventHandler onServerReceivedChanged
        {
            add { receivedHandler += value; }
            remove { receivedHandler -= value; }
        }


        /// <summary>
        /// An empty value for either marker turns framing off, and each received chunk is then
        /// delivered whole.
        /// </summary>
        private string byFrameEnd = "\u0003";
        private string byFrameStart = "\u0002";

        public Socket_Server()
        {
            for (int i = 0; i < nMaxClient; i++)
            {
                myClient[i].nClient = -1;
                myClient[i].workSocket = null;
                myClient[i].bRecvBuffer = new byte[nBufferSize];
                myClient[i].strRecvBuffer = "";
                myClient[i].isConnected = false;
            }
        }

        /// <summary>
        /// Runs once per completed accept and re-issues BeginAccept itself, so the accept loop
        /// continues only while each pass re-arms it.
        /// </summary>
        private void acceptCallback(IAsyncResult ar)
        {
            Socket workSocket = (Socket)ar.AsyncState;
            Socket newWorkSocket;
            try
            {
                newWorkSocket = workSocket.EndAccept(ar);
            }
            catch (Exception)   //StopListening 已关闭监听套接字
            {
                return;
            }

            // After StopListening the flag is false, so a connection that completes anyway is
            // closed and the loop is not re-armed.
            if (isAccepting)
            {
                int i;

                // Linear search for the first slot with a negative nClient; the lowest free index
                // wins.
                for (i = 0; i < nMaxClient; i++)
                {
                    if (myClient[i].nClient < 0)
                    {
                        break;
                    }
                }
                if (i >= nMaxClient)    //如果已到最大用户限度
                {
                    // Here i equals nMaxClient (300), which is passed as the slot number with type
                    // -1 before the refused socket is closed.
                    ProcessRequest(string.Format("客户端连接数超过{0}，本次请求被拒绝", nMaxClient), -1, i);
                    newWorkSocket.Close();
                    workSocket.BeginAccept(new AsyncCallback(acceptCallback), workSocket);
                    return;
                }
                else
                {
                    // The slot is filled before BeginReceive so that the state copy handed to
                    // readCallback already carries the socket and index.
                    myClient[i].nClient = i;
                    myClient[i].workSocket = newWorkSocket;
                    myClient[i].isConnected = true;
                }

                //接收回调可能随即关闭套接字（客户端连上就断开），先记下对方地址
                EndPoint remote = newWorkSocket.RemoteEndPoint;
                newWorkSocket.BeginReceive(myClient[i].bRecvBuffer, 0, nBufferSize, 0,
                    new System.AsyncCallback(readCallback), myClient[i]);
                ProcessRequest(string.Format("Client {0}, joined", remote), 1, i);

                //Continue to accept 
                workSocket.BeginAccept(new AsyncCallback(acceptCallback), workSocket);
            }
            else
                newWorkSocket.Close();
        }
        /// <summary>
        /// Closes every occupied slot; Close(int) resets nClient, so a repeated call skips slots
        /// already closed.
        /// </summary>
        public virtual void Close()
        {
            for (int i = 0; i < nMaxClient; i++)
            {
                if (myClient[i].nClient < 0)
                {
                    continue;
                }
                Close(myClient[i].nClient);
            }
        }
        /// <summary>
        /// Indices at or above nMaxClient are ignored.
        /// </summary>
        public virtual void Close(int nClient)
        {
            int i = nClient;
            if (i >= nMaxClient)
                return;
            //接收回调可能同时关闭同一客户端：只由取到套接字的一方关闭
            Socket workSocket = System.Threading.Interlocked.Exchange(ref myClient[i].workSocket, null);
            if (workSocket != null)
            {
                // Slot fields are reset before the socket is shut down, so acceptCallback can hand
                // this slot to a new client straight away.
                myClient[i].nClient = -1;
                myClient[i].strRecvBuffer = "";
                myClient[i].isConnected = false;

                try
                {
                    // After Shutdown, a still-connected socket is disconnected asynchronously and
                    // closed in DisconnectCallback; if Shutdown or BeginDisconnect throws, the
                    // socket is closed here instead.
                    workSocket.Shutdown(SocketShutdown.Both);
                    if(workSocket.Connected)
                       workSocket.BeginDisconnect(true, new System.AsyncCallback(DisconnectCallback), workSocket);
                }
                catch (Exception)   //已断开或已关闭的连接
                {
                    workSocket.Close();
                }
            }
        }
        /// <summary>
        /// Closes the socket whether EndDisconnect succeeded or threw.
        /// </summary>
        private void DisconnectCallback(IAsyncResult ar)
        {
            Socket workSocket = (Socket)ar.AsyncState;
            try
            {
                workSocket.EndDisconnect(ar);
            }
            catch (Exception)   //连接已断开或已关闭
            {
            }
            workSocket.Close();
        }
        /// <summary>
        /// Virtual so a subclass can handle messages directly; the base version only raises
        /// onServerReceivedChanged.
        /// </summary>
        protected virtual void ProcessRequest(string strLine, int nType, int nClient)
        {
            if (receivedHandler != null)
            { receivedHandler(this, strLine, nType, nClient); }
        }
        private void readCallback(IAsyncResult ar)
        {
            // Unboxing makes CurrentClient a local copy of the slot as it was when this receive
            // began; the partial-frame text lives in this copy, while the array slot's
            // strRecvBuffer is left as it was.
            myClientState CurrentClient = (myClientState)ar.AsyncState;
            Socket workSocket = CurrentClient.workSocket;
            EndPoint remote = null;

            try
            {
                //关闭后的套接字取不到对方地址，先记下
                remote = workSocket.RemoteEndPoint;
                if (!workSocket.Connected)
                {
                    //Close(n) 可能已空出这个位置并给了新客户端：只关仍是本套接字的位置
                    if (myClient[CurrentClient.nClient].workSocket == workSocket)
                        Close(CurrentClient.nClient);
                    // Reports with type 2; this path is taken when the socket is already
                    // disconnected before EndReceive is called.
                    ProcessRequest(string.Format("Client {0}, Close", remote), 2, CurrentClient.nClient);
                    return;
                }

                bool bFrameOver = true;
                // A return of zero means the peer closed the connection, which falls through to
                // the close path below.
                int nsocket = workSocket.EndReceive(ar);
                if (nsocket > 0)
                {
                    // Decoded text is appended to whatever partial frame is left over from earlier
                    // chunks.
                    CurrentClient.strRecvBuffer += Encoding.GetEncoding("GB2312").GetString(CurrentClient.bRecvBuffer, 0, nsocket);

                    if (byFrameStart == "" || byFrameEnd == "")
                    {
                        string strResult = CurrentClient.strRecvBuffer;
                        CurrentClient.strRecvBuffer = "";
                        ProcessRequest(strResult, 0, CurrentClient.nClient);
                        bFrameOver = false;
                    }

                    // Each pass drops everything before the next start marker and delivers the
                    // text up to the following end marker; e.g. a buffer of "x", start, "abc",
                    // end, start, "de" delivers "abc" and then keeps start plus "de" for the next
                    // chunk.
                    while (bFrameOver)
                    {
                        int n = CurrentClient.strRecvBuffer.IndexOf(byFrameStart);
                        if (n >= 0)     //如果有包开始符
                        {
                            CurrentClient.strRecvBuffer = CurrentClient.strRecvBuffer.Substring(n + 1);
                            n = CurrentClient.strRecvBuffer.IndexOf(byFrameEnd);
                            if (n > 0)     //如果有包结束符
                            {
                                string strResult = CurrentClient.strRecvBuffer.Substring(0, n);
                                CurrentClient.strRecvBuffer = CurrentClient.strRecvBuffer.Substring(n + 1);
                                ProcessRequest(strResult, 0, CurrentClient.nClient);
                            }
                            else        //如果没有包结束符：留下包开始符，等下次接收补全
                            {
                                if (n < 0)
                                    CurrentClient.strRecvBuffer = byFrameStart + CurrentClient.strRecvBuffer;
                                bFrameOver = false;
                            }
                        }
                        else                //如果没有包开始符
                        {
                            // Text with no start marker is discarded, so bytes arriving outside a
                            // frame are dropped.
                            CurrentClient.strRecvBuffer = "";
                            bFrameOver = false;
                        }
                    }
                    //处理完本次数据再接收，留下的半包随状态传下去
                    workSocket.BeginReceive(CurrentClient.bRecvBuffer, 0, nBufferSize, 0,
                        new System.AsyncCallback(readCallback), CurrentClient);
                    return;
                }
                // Reached when EndReceive returns 0; the slot is closed only if it still holds
                // this socket, and the close is reported with type -1.
                if (myClient[CurrentClient.nClient].workSocket == workSocket)
                    Close(CurrentClient.nClient);
                ProcessRequest(string.Format("Client {0}, Close", remote), -1, CurrentClient.nClient);
            }
            catch (SocketException se)
            {
                if (myClient[CurrentClient.nClient].workSocket == workSocket)
                    Close(CurrentClient.nClient);
                // The SocketException's error code is reported as nType, so subscribers can tell
                // it apart from the fixed codes.
                ProcessRequest(se.ToString(), se.ErrorCode, CurrentClient.nClient);
            }
            catch (Exception e)
            {
                if (myClient[CurrentClient.nClient].workSocket == workSocket)
                    Close(CurrentClient.nClient);

                ProcessRequest(string.Format("Error from Client {0},{1}", remote, e.Message), -1, CurrentClient.nClient);
            }
        }

        #region InternalCallBacks

        /// <summary>
        /// Send errors, including a socket closed mid-send, are swallowed; SendTo has already
        /// returned 1 by then.
        /// </summary>
        private void sendCallback(IAsyncResult ar)
        {
            myClientState CurrentClient = (myClientState)ar.AsyncState;
            try
            {
                CurrentClient.workSocket.EndSend(ar);
            }
            catch (Exception)   //发送途中连接已关闭
            {
            }
        }
        #endregion

        #region self
        /// <summary>
        /// Read by readCallback and SendTo on every call, so changing a marker while clients are
        /// connected affects the next chunk or send.
        /// </summary>
        public string SetFrameEnd
        {
            get { return byFrameEnd; }
            set { byFrameEnd = value; }
        }
        public string SetFrameStart
        {
            get { return byFrameStart; }
            set { byFrameStart = value; }
        }

        #endregion

        /// <summary>
        /// Returns -1 without sending when the index is too large, the slot is free or the socket
        /// is not connected; otherwise it starts an asynchronous send and returns 1 before any
        /// bytes go out, e.g. "hi" goes out GB2312-encoded as start marker + "hi" + end marker.
        /// </summary>
        public int SendTo(int nClient, string strMsg)
        {
            int i = nClient;
            if (i >= nMaxClient)
            {
                ProcessRequest(string.Format("客户端号超过{0}，SendTo() Fail！", nMaxClient), -1, nClient);
                return -1;
            }
            if (myClient[i].nClient < 0 || myClient[i].workSocket == null)
            {
                return -1;
            }
            if (!myClient[i].workSocket.Connected)
            {
                return -1;
            }
            string strSend = string.Format("{0}{1}{2}", byFrameStart, strMsg, byFrameEnd);
            byte[] byteData = Encoding.GetEncoding("GB2312").GetBytes(strSend);
            myClient[i].workSocket.BeginSend(byteData, 0, byteData.Length, 0,
                new AsyncCallback(sendCallback), myClient[i]);
            return 1;
        }
        /// <summary>
        /// Decodes the bytes as UTF-8 text and re-encodes that text as GB2312 inside the frame
        /// markers, so the caller's byte layout is not sent as is.
        /// </summary>
        public int SendTo(int nClient, byte[] bMsg)
        {
            int i = nClient;
            if (i >= nMaxClient)
            {
                ProcessRequest(string.Format("客户端号超过{0}，SendTo() Fail！", nMaxClient), -1, nClient);
                return -1;
            }
            if (myClient[i].nClient < 0 || myClient[i].workSocket == null)
            {
                return -1;
            }
            if (!myClient[i].workSocket.Connected)
            {
                return -1;
            }
            if (myClient == null)
            {
                return -1;
            }
            string strMsg = Encoding.UTF8.GetString(bMsg);
            string strSend = string.Format("{0}{1}{2}", byFrameStart, strMsg, byFrameEnd);
            byte[] byteData = Encoding.GetEncoding("GB2312").GetBytes(strSend);
            myClient[i].workSocket.BeginSend(byteData, 0, byteData.Length, 0,
                new AsyncCallback(sendCallback), myClient[i]);
            return 1;
        }
        public void StartListening(int nPort)
        {
            // Binds to the first address the host name resolves to, not to all interfaces; the
            // listen backlog is set to nMaxClient.
            IPEndPoint ipEnd = new IPEndPoint(Dns.Resolve(Dns.GetHostName()).AddressList[0], nPort);
            Socket socketTcp = new Socket(ipEnd.Address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            listenSocket = socketTcp;
            try
            {
                socketTcp.Bind(ipEnd);
                socketTcp.Listen(nMaxClient);
                socketTcp.BeginAccept(new AsyncCallback(acceptCallback), socketTcp);
                // Set only after BeginAccept is issued, so on failure the flag stays false and the
                // error is reported with type -1 and slot 0.
                isAccepting = true;
            }
            catch (Exception e)
            {
                ProcessRequest(string.Format("StartListening at {0} fail,\nReason:{1}", nPort, e.Message), -1, 0);
            }
        }
        /// <summary>
        /// Closes the listener only; connected clients stay open until Close is called.
        /// </summary>
        public void StopListening()
        {
            isAccepting = false;
            if (listenSocket != null)
                listenSocket.Close();
        }
    }
}
