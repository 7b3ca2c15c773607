/*
 * Declares a public server class that has no fields or methods.
 */
using System.Net.Sockets;
using ASP_Service.Client;
using System.Security.Policy;

namespace ASP_Service.Server
{
    public class Server
    {

    }
}
