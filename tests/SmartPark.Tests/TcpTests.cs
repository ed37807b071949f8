using SmartPark.Models;
using SmartPark.Services;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace SmartPark.Tests
{
    public class TcpTests
    {
        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static TcpServer StartServer(int Port)
        {
            var server = new TcpServer(Port, "", new DbService(Settings.ConnectionString));
            server.Start();
            Thread.Sleep(300);
            return server;
        }

        /// <summary>Sends one message as the stations do: its name, its length as text, then the body, each apart.</summary>
        static string Send(int Port, string Type, string Body)
        {
            using (var client = new TcpClient("127.0.0.1", Port))
            {
                var bytes = Encoding.UTF8.GetBytes(Body);
                client.Client.Send(Encoding.Default.GetBytes(Type));
                Thread.Sleep(100);
                client.Client.Send(Encoding.Default.GetBytes(bytes.Length.ToString()));
                Thread.Sleep(100);
                client.Client.Send(bytes);
                client.Client.ReceiveTimeout = 30000;
                var answer = new byte[1000];
                var text = Encoding.UTF8.GetString(answer, 0, client.Client.Receive(answer));
                // the server ends the connection after its answer
                Assert.Equal(0, client.Client.Receive(answer));
                return text;
            }
        }

        [Fact]
        public void ClientTcp_ReadsTheOpenShiftFromTheServer()
        {
            TestDb.Reset();
            TestDb.Add("IKA1234", ParkingLotState.Opened);
            TestDb.Add("ZZH5678", ParkingLotState.Closed, Total: 12.5m);
            TestDb.Add("OLD0001", ParkingLotState.Closed, Total: 9, ZNumber: 4);
            var port = FreePort();
            StartServer(port);

            var lots = new ClientTcp("127.0.0.1", port).GetParkingLots();

            Assert.Equal(new[] { "IKA1234", "ZZH5678" }, lots.Select(a => a.PlateNumber));
            Assert.Equal(new[] { 0m, 12.5m }, lots.Select(a => a.TotalAmount));

            // a busy shift's list is longer than what arrives at once
            for (int i = 0; i < 2500; i++) TestDb.Add("BUSY" + i, ParkingLotState.Opened);
            Assert.Equal(2502, new ClientTcp("127.0.0.1", port).GetParkingLots().Count);
        }

        [Fact]
        public void ParkingMessage_AnswersOK_AndRaisesItsThreeValues()
        {
            var port = FreePort();
            var server = StartServer(port);
            TcpServerEvenrArgs received = null;
            server.ParkingLotReceived += (s, e) => received = e;

            Assert.Equal("OK", Send(port, "parking", "42|IKA1234|7"));

            for (int i = 0; i < 50 && received == null; i++) Thread.Sleep(100);
            Assert.Equal(("42", "IKA1234", "7"), (received.ParkingLotId, received.Plate, received.LogID));

            // a body without the separator still answers OK, with empty values
            received = null;
            Assert.Equal("OK", Send(port, "parking", "42"));
            for (int i = 0; i < 50 && received == null; i++) Thread.Sleep(100);
            Assert.Equal(("", "", ""), (received.ParkingLotId, received.Plate, received.LogID));
        }

        static string Picture(string Text)
        {
            using (var bitmap = new Bitmap(420, 110))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font("DejaVu Sans", 48, FontStyle.Bold))
            using (var stream = new MemoryStream())
            {
                graphics.Clear(Color.White);
                graphics.DrawString(Text, font, Brushes.Black, 10, 15);
                bitmap.Save(stream, ImageFormat.Png);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        [Fact]
        public void ImageMessage_AnswersThePlate_OrNoResult()
        {
            var port = FreePort();
            StartServer(port);

            Assert.Equal("IKA1234", Send(port, "image", Picture("IKA1234")));
            Assert.Equal("No result!", Send(port, "image", Picture("")));
        }
    }
}
