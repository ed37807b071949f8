/*
 * Fetches the list of parking lots from a TCP server. Each call to GetParkingLots opens a new
 * connection and tries to connect up to five times. It then sends the request text and then "0",
 * waits for a reply, reads until the server closes the stream, and deserializes the JSON into
 * ParkingLot objects. It returns null when no connection or no data comes, and the client is
 * always closed in finally.
 */
using SmartPark.Models;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace SmartPark.Services
{
    public class ClientTcp
    {
        /// <summary>
        /// A new client is created on each call and closed before the call returns.
        /// </summary>
        TcpClient _client;
        string _server;
        int _port;

        public ClientTcp(string Server, int Port)
        {
            _server = Server;
            _port = Port;
        }

        public List<ParkingLot> GetParkingLots()
        {
            _client = new TcpClient();
            List<ParkingLot> parkingLots = null;

            try
            {
                // Connect

                for (int t = 5; t > 0;)
                {
                    // Connect throws on failure rather than returning; a failed try counts as one of
                    // the five.
                    try { _client.Connect(_server, _port); } catch (SocketException) { }
                    if (_client.Connected)
                        t = 0;
                    else
                        t--;
                }

                if (_client.Connected)
                {
                    string sendDataString = "parkinkLots";

                    _client.Client.Send(Encoding.Default.GetBytes(sendDataString));
                    System.Threading.Thread.Sleep(100);

                    // This is a separate send, made after a 100 ms pause.
                    _client.Client.Send(Encoding.Default.GetBytes("0"));

                    // There are at most 10000 / 100 = 100 polls of 100 ms each, so after the first
                    // 2000 ms sleep the wait for a reply lasts up to about 12 seconds.
                    int counter = 10000;
                    System.Threading.Thread.Sleep(2000);
                    while (counter != 0)
                    {

                        if (_client.Available > 0)
                        {
                            // Setting counter to 0 ends the loop at the next check.
                            counter = 0;
                            continue;
                        }

                        System.Threading.Thread.Sleep(100);
                        counter -= 100;

                    }
                    // This is checked again because the loop also ends on timeout, when no data
                    // has come.
                    if (_client.Available > 0)
                    {

                        // The server closes the connection after its reply, so the reply is read to
                        // its end, also the part still in transit.
                        using (System.IO.StreamReader reader = new System.IO.StreamReader(_client.GetStream(), Encoding.Default))
                            sendDataString = reader.ReadToEnd();
                        System.Threading.Thread.Sleep(100);

                        JavaScriptSerializer serializer = new JavaScriptSerializer();

                        // Malformed JSON throws here; the finally block still closes the client.
                        parkingLots = serializer.Deserialize<List<ParkingLot>>(sendDataString);
                    }


                }
            }
            finally
            {
                _client?.Close();
            }
            // This is still null if the connection failed or the server sent nothing within the
            // wait.
            return parkingLots;

        }

       
    }
}
