/*
 * Connects to a TCP host and port and exchanges newline-terminated ASCII text lines. The
 * constructor connects, then wraps the stream in a reader and writer and sets the flag that Send
 * and Receive check; Disconnect clears it.
 */
using System.Net.Sockets;
using ASP_Service.Server;
using System.IO;
using System.Text;
using System.Security.Policy;

namespace ASP_Service.Client
{
    public class Client
    {
        TcpClient tcpClient;
        StreamReader
            streamReader;
        StreamWriter
            streamWriter;

        public bool isConnected = false;

        public Client(string IP, int Port)
        {
            tcpClient = new TcpClient();
            tcpClient.Connect(IP, Port);

            HandleCommunicator();
        }

        public void Disconnect()
        {
            isConnected = false;
            tcpClient.GetStream().Close();
            tcpClient.Close();
        }

        public void HandleCommunicator()
        {
            streamReader =
                new StreamReader(tcpClient.GetStream(), Encoding.ASCII);
            streamWriter =
                new StreamWriter(tcpClient.GetStream(), Encoding.ASCII);

            isConnected = true;
        }

        public void Send(string Data)
        {
            if (isConnected)
            {
                streamWriter.WriteLine(Data);
                // Flush pushes the line out now rather than leaving it in the writer's buffer.
                streamWriter.Flush();
            }
        }

        public string Receive()
        {
            if (isConnected)
            {
                // Blocks until a whole line arrives, and gives null once the server closes the
                // stream.
                return streamReader.ReadLine();
            }
            return "Not Connected to Server";
        }
    }
}
