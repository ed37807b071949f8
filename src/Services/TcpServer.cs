/*
 * Runs a TCP server on a background task that serves one client connection at a time, with one
 * request per connection. A request is a 500-byte type header, a 20-byte decimal length header,
 * and a body of that many bytes. The type selects plate recognition on a base64 image, a parking
 * notice raised through ParkingLotReceived, or a JSON list of parking lots read through DbService.
 * Errors are written to the console, and the connection is closed before the next one is accepted.
 */
using openalprnet;
using SmartPark.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;

namespace SmartPark.Services
{
    public class TcpServer
    {
        private TcpListener _tcpListener;
        private DbService _dbService;
        private Task serverTask;
        private AlprNet _recogniseService;

        /// <summary>
        /// Checked only between connections: AcceptTcpClient blocks, so setting this to false ends
        /// the loop after the next client has been served.
        /// </summary>
        public bool Listening { get; set; } = true;

        private AlprMotionDetectionNet detection;

        /// <summary>
        /// Raised on the server task's thread, after the "OK" reply has been sent.
        /// </summary>
        public event EventHandler<TcpServerEvenrArgs> ParkingLotReceived;

        /// <summary>
        /// Listens on every local interface; the recognizer uses the "eu" region with openalpr.conf
        /// and runtime_data from the application's startup folder.
        /// </summary>
        public TcpServer(int Port, string ConfigLocation, DbService DbService)
        {
            _dbService = DbService;

            _tcpListener = new TcpListener(IPAddress.Any, Port);

            detection = new AlprMotionDetectionNet();
            _recogniseService = new AlprNet("eu", System.Windows.Forms.Application.StartupPath + @"\openalpr.conf", System.Windows.Forms.Application.StartupPath + @"\runtime_data");
        }

        /// <summary>
        /// Returns at once; the listener is started and the accept loop runs inside the task.
        /// </summary>
        public void Start()
        {
            serverTask = Task.Factory.StartNew(() =>
            {
                _tcpListener.Start();

                while (Listening)
                {
                    TcpClient client = null;
                    try
                    {
                        client = _tcpListener.AcceptTcpClient();

                        //Receive Message Type (image/parking)
                        Byte[] MesType = new Byte[500];
                        // One Receive may return fewer than 500 bytes; the unused bytes stay zero
                        // and RemoveSpecialCharacters drops them with any other padding, so
                        // "image" followed by zeros becomes "image".
                        client.Client.Receive(MesType);
                        string messageType = RemoveSpecialCharacters(Encoding.Default.GetString(MesType));

                        //Receive image length
                        Byte[] arrImageLength = new Byte[20];
                        client.Client.Receive(arrImageLength);
                        string strImageLength = Encoding.Default.GetString(arrImageLength);
                        // A length header that is not a number makes Int32.Parse throw, which the
                        // catch below reports before the connection closes.
                        int imageLength = Int32.Parse(strImageLength);

                        //Receive Image File
                        if (imageLength < 0)
                            throw new ArgumentOutOfRangeException("imageLength");

                        Byte[] imageData = null;
                        using (System.IO.MemoryStream received = new System.IO.MemoryStream())
                        {
                            Byte[] chunk = new Byte[8192];
                            bool complete = true;
                            int total = 0;
                            // Each read asks for at most min(8192, bytes still due), so it never
                            // reads past the body; a length of 20000 is read as 8192, 8192 and
                            // 3616 bytes, and a length of 0 gives an empty array.
                            int dataleft = imageLength;
                            while (total < imageLength)
                            {
                                int recv = client.Client.Receive(chunk, 0, Math.Min(chunk.Length, dataleft), SocketFlags.None);
                                // Zero means the client closed early; imageData then stays null,
                                // and the image and parking cases, which decode it, throw into the
                                // catch.
                                if (recv == 0)
                                {
                                    complete = false;
                                    break;
                                }
                                received.Write(chunk, 0, recv);
                                total += recv;
                                dataleft -= recv;
                            }
                            if (complete)
                                imageData = received.ToArray();
                        }

                        //Recognize Plate Number
                        switch (messageType)
                        {
                            // The body is the base64 text of a picture. The reply is the best
                            // reading of the first plate found, or "No result!", and types that
                            // match no case get no reply.
                            case "image":
                                using (Bitmap image = Base64StringToBitmap(Encoding.Default.GetString(imageData)))
                                {
                                    AlprResultsNet result = _recogniseService.Recognize(image);

                                    if (result.Plates.Count > 0)
                                        client.Client.Send(Encoding.Default.GetBytes(result.Plates[0].BestPlate.Characters));
                                    else
                                        client.Client.Send(Encoding.UTF8.GetBytes("No result!"));
                                }
                                break;
                            case "parking":
                                {
                                    // Body is pipe-separated: "12|ABC123|77" gives lot "12", plate
                                    // "ABC123" and log id "77". Without a pipe all three stay
                                    // empty, but "OK" is still sent and the event still raised.
                                    string parkingMessage = Encoding.UTF8.GetString(imageData);

                                    string ParkingLotId = string.Empty;
                                    string Plate = string.Empty;
                                    string LogID = string.Empty;

                                    if (parkingMessage.Contains("|"))
                                    {
                                        var values = parkingMessage.Split('|');
                                        if (values[0] != null) { ParkingLotId = values[0]; }
                                        if (values.Length > 1 && values[1] != null) { Plate = values[1]; }
                                        if (values.Length > 2 && values[2] != null) { LogID = values[2]; }

                                    }
                                    client.Client.Send(Encoding.UTF8.GetBytes("OK"));

                                    ParkingLotReceived?.Invoke(this, new TcpServerEvenrArgs(ParkingLotId, Plate, LogID));

                                }
                                break;
                            // The client must send this exact spelling. The list from
                            // GetParkingLots(0) is sent as JSON, and an empty list sends nothing
                            // before the connection closes.
                            case "parkinkLots":
                                {
                                    List<ParkingLot> response = _dbService.GetParkingLots(0);
                                    if (response.Count > 0)
                                    {
                                        JavaScriptSerializer js = new JavaScriptSerializer();
                                        string output = js.Serialize(response);
                                        client.Client.Send(Encoding.Default.GetBytes(output));
                                    }
                                }
                                break;
                        }

                    }
                    catch (Exception ex)
                    {
                        // After any failure the loop goes on to the next client.
                        Console.Write(ex.Message);
                    }
                    finally
                    {
                        // one message per connection: the reply is sent, so the connection ends
                        client?.Close();
                    }
                }
            });
        }

        /// <summary>
        /// Keeps only ASCII letters, digits, '.' and '_', which strips padding and stray bytes from
        /// the type header.
        /// </summary>
        public string RemoveSpecialCharacters(string str)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in str)
            {
                if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == '.' || c == '_')
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Decodes base64 into a standalone Bitmap; bad base64 or unreadable image data is rethrown
        /// as a FormatException with the original exception as inner exception.
        /// </summary>
        private Bitmap Base64StringToBitmap(string base64String)
        {
            Bitmap image = null;
            try
            {
                Byte[] bitmapData = Convert.FromBase64String(base64String);
                System.IO.MemoryStream streamBitmap = new System.IO.MemoryStream(bitmapData);
                streamBitmap.Position = 0;
                // a copy, since a bitmap read from a stream needs that stream open for as long as it lives
                using (Image streamImage = Bitmap.FromStream(streamBitmap))
                    image = new Bitmap(streamImage);
                streamBitmap.Close();
                streamBitmap = null;
                bitmapData = null;
            }
            catch (Exception ex)
            {
                throw new FormatException("The image data is not a base64 picture: " + ex.Message, ex);
            }

            return image;
        }
    }
}
