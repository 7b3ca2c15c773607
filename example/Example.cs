/*
 * Runs the client against an in-process line echo on a free loopback port. Each argument, or two
 * default words, is sent and its echoed reply printed, then the client disconnects and prints what
 * Receive returns afterwards.
 */
#:project ../src/ASP_Service.csproj
using System.Net;
using System.Net.Sockets;
using ASP_Service;
using ASP_Service.Client;

Console.WriteLine("ASP_Service " + Main.DLL_Version);

// A line echo on loopback stands in for the server.
TcpListener tcpListener = new TcpListener(IPAddress.Loopback, 0);
tcpListener.Start();
Client client = new Client("127.0.0.1",
    ((IPEndPoint)tcpListener.LocalEndpoint).Port);
// This accept blocks until the Client built above has connected.
NetworkStream stream = tcpListener.AcceptTcpClient().GetStream();
_ = Task.Run(() =>
{
    StreamReader streamReader = new StreamReader(stream);
    StreamWriter streamWriter = new StreamWriter(stream) { AutoFlush = true };
    string? line;
    while ((line = streamReader.ReadLine()) != null)
    {
        streamWriter.WriteLine(line);
    }
});

foreach (string word in args.Length > 0 ? args : new[] { "hello", "world" })
{
    client.Send(word);
    Console.WriteLine(client.Receive());
}
client.Disconnect();
Console.WriteLine(client.Receive());
