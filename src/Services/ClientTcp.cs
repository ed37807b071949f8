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

            // Connect

            for (int t = 5; t > 0;)
            {
                // Connect throws on failure rather than returning, so an unreachable server raises
                // an exception instead of using up the five tries.
                _client.Connect(_server, _port);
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

                // The request name and the "0" argument are sent as separate writes with a 100 ms
                // gap between them.
                _client.Client.Send(Encoding.Default.GetBytes("0"));

                int counter = 10000;
                // Waits 2 s, then polls every 100 ms for up to 10000 ms, about 12 s in all before
                // giving up.
                System.Threading.Thread.Sleep(2000);
                while (counter != 0)
                {

                    if (_client.Available > 0)
                    {
                        counter = 0;
                        continue;
                    }

                    System.Threading.Thread.Sleep(100);
                    counter -= 100;

                }
                if (_client.Available > 0)
                {

                    // Only the bytes already buffered are read; JSON still in transit is cut off
                    // and fails to deserialize.
                    int length = _client.Available;
                    byte[] incomingData = new byte[length];

                    int offset = 0;
                    int ReadLength = length;
                    while (offset < length)
                    {
                        int k = _client.Client.Receive(incomingData, offset, ReadLength, SocketFlags.None);
                        if (k == 0)
                        {
                            // If the peer closes early, the buffer is nulled and GetString
                            // receives null.
                            incomingData = null;
                            break;

                        }
                        offset += k;
                        ReadLength -= k;
                    }


                    sendDataString = Encoding.Default.GetString(incomingData);
                    System.Threading.Thread.Sleep(100);

                    JavaScriptSerializer serializer = new JavaScriptSerializer();

                    parkingLots = serializer.Deserialize<List<ParkingLot>>(sendDataString);
                }


            }

             _client?.Close();
            // Returns null when nothing arrived within the wait.
            return parkingLots;

        }

       
    }
}
