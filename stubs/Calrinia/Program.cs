// Stand-in for the Calrinia desktop program: serves "NorvoTorPipe", prints each request on a line of its own
// and answers it with its RequestID. It refreshes and browses no data.
using System;
using CommonAddinLibrary;
using NamedPipeWrapper;

namespace Calrinia
{
    static class Program
    {
        static void Main()
        {
            var server = new NamedPipeServer<XLRequest, XLResponse>("NorvoTorPipe");
            server.ClientMessage += (connection, request) =>
            {
                Console.WriteLine("{0} {1} {2} {3}", request.RequestType, request.ActiveWorkbook, request.ActiveWorksheet, request.RangeName);
                connection.PushMessage(new XLResponse { RequestID = request.RequestID });
            };
            server.Start();
        }
    }
}
