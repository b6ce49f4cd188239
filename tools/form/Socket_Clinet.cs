/*
 * Runs a TCP client that sends and receives text messages wrapped between a start marker and an
 * end marker. All results are reported through the single onReceivedChanged event. Its nType
 * argument is 0 for a data frame, 1 for connected, 2 or -1 for closed, -1 for errors, or a socket
 * error code. Connect only starts the connection. ConnectCallback finishes it, sets isConnected
 * and posts a receive into the shared buffer, and readCallback later splits the decoded text into
 * frames and posts the next receive. Close clears the flag, shuts the socket down and disconnects
 * it asynchronously, and DisconnectCallback closes it.
 */
using System;
using System.Text;
using System.Threading;
using System.Net;
using System.Net.Sockets;
namespace tools.form
{
	public delegate void onReceiveEventHandler(object sender, string strMsg, int nType);

    public class Socket_Clinet
    {
        private Socket myClient = null;
        private const int nBufferSize = 65536;              // 缓冲区大小
        /// <summary>
        /// One fixed 64 KB buffer receives every read; each read decodes only the bytes it
        /// reported.
        /// </summary>
        private byte[] bRecvBuffer = new byte[nBufferSize]; // 接收缓冲区大小
        public string strRecvBuffer;                        // 接收到的数据流

        private bool isConnected = false;                   // 用于连接SOCKET

        /// <summary>
        /// Each marker is a single-character string by default. The receive path skips exactly one
        /// character after the start marker, so it relies on the marker being one character long.
        /// </summary>
        private string byFrameStart = "\x02";               // Frame Start
        private string byFrameEnd = "\x03";                 // Frame End
        private ManualResetEvent connectDone =
            new ManualResetEvent(false);
        private check_str_sub check_str = new  check_str_sub();

        public event onReceiveEventHandler onReceivedChanged;

        
        /// <summary>
        /// isConnected is cleared even when the socket is already gone, so IsConnected reads false
        /// right after this call returns.
        /// </summary>
        public virtual void Close()
        {
            if (isConnected == true)
            {
                isConnected = false;
            }
            if (myClient!= null && myClient.Connected)
            {
                try
                {
                    myClient.Shutdown(SocketShutdown.Both);
                    // Passing true to BeginDisconnect permits the socket to be reused.
                    // DisconnectCallback ends the operation and then closes the socket.
                    myClient.BeginDisconnect(true, new AsyncCallback(DisconnectCallback), myClient);
                }
                catch (Exception)
                {
                    // The peer or an earlier Close has already ended the connection.
                    myClient.Close();
                }
            }
        }

        public bool Connect(string ip, int port)
        {
            bool bResult = false;
            try
            {
                if (IsConnected)
                {
                    Close();
                }
                IPAddress ipAddress;        // IP地址
                if (check_str.isIPAddress(ip))
                {
                     ipAddress = IPAddress.Parse(ip);
                }
                else
                {
                     // A host name is resolved through DNS and the first address returned is used.
                     ipAddress = Dns.Resolve(ip).AddressList[0];
                }
                
                IPEndPoint remoteEP = new IPEndPoint(ipAddress,port);
                Socket sock = new Socket(AddressFamily.InterNetwork,SocketType.Stream,ProtocolType.Tcp);
                sock.BeginConnect(remoteEP,new AsyncCallback(ConnectCallback), sock);
                myClient = sock;
                // true means only that the connect attempt started. Success or failure arrives
                // later through the event, with nType 1 or -1.
                bResult = true;
            }
            catch (Exception er)
            {
                // Failures to parse, resolve or start the connection are reported with nType -1,
                // and the method returns false.
                ProcessRequest(string.Format("Connect({0},{1}) fail,\nReason:{2}", ip, port, er.Message),-1);       
            }
            return bResult;
        }

        protected void ConnectCallback(IAsyncResult ar)
        {
            Socket client = (Socket)ar.AsyncState;
            try
            {
                if (!client.Connected) 
                {
                    // The attempt failed: the socket is released before the failure is reported.
                    client.Close();
                    ProcessRequest(string.Format("Client Connect fail!"),-1);
                }
                else
                {
                    // The flag is set only here, so IsConnected stays false until the asynchronous
                    // connect completes.
                    isConnected = true;
                    client.EndConnect(ar);
                    client.BeginReceive(
                        bRecvBuffer, 0, nBufferSize, 0,
                        new AsyncCallback(readCallback), client);
                    ProcessRequest(string.Format("Client Connect to {0}",client.RemoteEndPoint),1);
                }
            }
            catch (Exception)
            {
                
               
            }
        }
        private void DisconnectCallback(IAsyncResult ar)
        {
            Socket client = (Socket)ar.AsyncState;
            try
            {
                client.EndDisconnect(ar);
            }
            catch (Exception)
            {
                // A second Close may have disconnected and closed the socket first.
            }
            client.Close();
        }

        public void ProcessRequest(string strLine, int nType)
        {
            if (this.onReceivedChanged != null)
            {
                this.onReceivedChanged(this, strLine, nType);
            }
        }

        protected void readCallback(IAsyncResult ar)
        {
            Socket client = (Socket)ar.AsyncState;
            EndPoint remote = null;
            try
            {
                // Read before Close: a socket that is shut down or closed no longer gives it.
                remote = client.RemoteEndPoint;
                if (!client.Connected)
                {
                    Close();
                    ProcessRequest(string.Format("Client {0}, Close", remote), 2);
                    return;
                }
                bool bProcessPacket = true;
                int ndx = client.EndReceive(ar);
                if (ndx <= 0)
                {
                    Close();
                    ProcessRequest(string.Format("Client {0}, Close", remote), -1);
                    return;
                }

                // Text not yet framed stays in strRecvBuffer, so a frame split across two reads
                // is completed by the next one.
                strRecvBuffer += Encoding.GetEncoding("GB2312")
                    .GetString(bRecvBuffer, 0, ndx);
                // With either marker set to empty, framing is off and the whole decoded chunk is
                // raised as one message with nType 0.
                if (byFrameStart == "" || byFrameEnd == "")
                {
                    string strLine = strRecvBuffer;
                    strRecvBuffer = "";
                    ProcessRequest(strLine, 0);
                    bProcessPacket = false;
                }
                while (bProcessPacket)
                {
                    int nFrameStart = strRecvBuffer.IndexOf(byFrameStart);
                    if (nFrameStart >= 0)
                    {
                        // Everything up to and including the start marker is dropped. For example
                        // "x\x02AB\x03\x02C" becomes "AB\x03\x02C". The end marker is then found
                        // at index 2, "AB" is raised, and "\x02C" is left for the next pass.
                        strRecvBuffer = strRecvBuffer.Substring(nFrameStart + 1);
                        int nFrameEnd = strRecvBuffer.IndexOf(byFrameEnd);
                        // An end marker at index 0, which is an empty frame, stops the loop. A
                        // missing end also stops it, with the start marker put back so that the
                        // next read completes the frame.
                        if (nFrameEnd > 0)
                        {
                            string strLine = strRecvBuffer.Substring(0, nFrameEnd);
                            strRecvBuffer =
                                strRecvBuffer.Substring(nFrameEnd + 1);
                            ProcessRequest(strLine, 0);
                        }
                        else
                        {
                            if (nFrameEnd < 0)
                                strRecvBuffer = byFrameStart + strRecvBuffer;
                            bProcessPacket = false;
                        }
                    }
                    else
                    {
                        // Text with no start marker is discarded entirely.
                        strRecvBuffer = "";
                        bProcessPacket = false;
                    }
                }
                // The next read is posted once this one is processed, so frames arrive in order.
                client.BeginReceive(
                    bRecvBuffer, 0, nBufferSize, 0,
                    new AsyncCallback(readCallback), client);
            }
            catch (SocketException er)
            {
                Close();
                // Socket errors pass the socket's ErrorCode as nType, so callers can tell them
                // apart from the -1 used for other failures.
                ProcessRequest(er.ToString(), er.ErrorCode);
            }
            catch (Exception er)
            {
                Close();
                ProcessRequest(string.Format("Error from Client {0},{1}", remote, er.Message), -1);
            }
        }

        private void sendCallback(IAsyncResult ar)
        {
            Socket client = (Socket)ar.AsyncState;
            try
            {
                client.EndSend(ar);
            }
            catch (Exception)
            {
                // The connection was closed while the send was in progress.
            }
        }
        public int SendTo(string strMsg)
        {
            if (myClient == null) return -1;
            if (!myClient.Connected) return -1;
            // The message is wrapped in the current markers and encoded as GB2312. A return of 1
            // means the send was queued, not that it was delivered; -1 means there is no connected
            // socket.
            string str1 = string.Format("{0}{1}{2}", byFrameStart, strMsg, byFrameEnd);
            byte[] bMsg = Encoding.GetEncoding("GB2312").GetBytes(str1);
            myClient.BeginSend(bMsg, 0, bMsg.Length, 0,
                new AsyncCallback(sendCallback), myClient);
            return 1;
        }
        public int SendTo(byte[] bMsg)
        {
            if (myClient == null) return -1;
            if (!myClient.Connected) return -1;

            // The bytes are first decoded as UTF-8 text, then framed and re-encoded as GB2312, so
            // raw binary data is not sent unchanged.
            string str=System.Text.Encoding.UTF8.GetString(bMsg);
            string str1 = string.Format("{0}{1}{2}", byFrameStart, str, byFrameEnd);
            bMsg = Encoding.GetEncoding("GB2312").GetBytes(str1); 
            myClient.BeginSend(bMsg, 0, bMsg.Length, 0,
                new AsyncCallback(sendCallback), myClient);
            return 1;
        }

        public bool IsConnected
        {
            get { return isConnected; }
        }

        /// <summary>
        /// Setting either marker to an empty string turns off frame splitting on receive, and
        /// outgoing messages are then sent without that marker.
        /// </summary>
        public string SetFrameEnd
        {
            get { return byFrameEnd; }
            set { byFrameEnd = value; }
        }
        public string SetFrameStart
        {
            get { return byFrameStart; }
            set { byFrameStart =value; }
        }
    }
}
