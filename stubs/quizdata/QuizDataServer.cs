/*
 * Stand-in for the quiz data server that Q_search reads at http://quizdata.example/. It answers
 * every GET, a request proxied for that address included, with the bytes of one data file of
 * lines Q(n)="question-n" A(n)="answer". The file is read anew for each request.
 * Usage: mono quizdata.exe [port] [data file]; defaults 8080 and quizdata.txt beside the exe.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace quizdata
{
    public class QuizDataServer
    {
        private readonly TcpListener listener;
        private readonly string dataFile;

        public QuizDataServer(int port, string dataFile)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            this.dataFile = dataFile;
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            listener.Start();
            Thread accept = new Thread(AcceptLoop);
            accept.IsBackground = true;
            accept.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string line;
                    while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                    {
                    }
                    byte[] body = File.ReadAllBytes(dataFile);
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Type: text/plain\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(body, 0, body.Length);
                }
            }
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            string file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "quizdata.txt");
            QuizDataServer server = new QuizDataServer(port, file);
            server.Start();
            Console.WriteLine("quiz data server on 127.0.0.1:" + server.Port + ", serving " + file);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
