/*
 * Tests the line-based client against a raw loopback socket, with a server-side reader and writer
 * set up on the accepted connection. One test checks that lines pass both ways in order; the other
 * checks that Disconnect closes the socket and stops Send and Receive.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using ASP_Service.Client;
using Xunit;

public class ClientTests
{
    TcpListener tcpListener = new TcpListener(IPAddress.Loopback, 0);
    Client client;
    StreamReader streamReader;
    StreamWriter streamWriter;

    public ClientTests()
    {
        tcpListener.Start();
        client = new Client("127.0.0.1",
            ((IPEndPoint)tcpListener.LocalEndpoint).Port);
        NetworkStream stream = tcpListener.AcceptTcpClient().GetStream();
        // The five-second timeout makes a missing line fail the test instead of hanging it.
        stream.ReadTimeout = 5000;
        streamReader = new StreamReader(stream);
        streamWriter = new StreamWriter(stream);
    }

    [Fact]
    public void ConnectsAndExchangesLinesInOrder()
    {
        Assert.True(client.isConnected);
        client.Send("one");
        client.Send("two");
        Assert.Equal("one", streamReader.ReadLine());
        Assert.Equal("two", streamReader.ReadLine());
        streamWriter.WriteLine("three");
        streamWriter.WriteLine("four");
        streamWriter.Flush();
        Assert.Equal("three", client.Receive());
        Assert.Equal("four", client.Receive());
    }

    [Fact]
    public void DisconnectClosesAndStopsSendAndReceive()
    {
        client.Disconnect();
        client.Send("lost");
        Assert.False(client.isConnected);
        // A null here means end of stream, so the client closed its side and the lost line never
        // arrived.
        Assert.Null(streamReader.ReadLine());
        Assert.Equal("Not Connected to Server", client.Receive());
    }
}
