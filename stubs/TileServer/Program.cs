// Stand-in for the OpenStreetMap tile server http://tile.openstreetmap.org/, from which
// csmapcontrol's TileManager downloads the map's background tiles. It listens on 127.0.0.1 at the
// port given on the command line ("TileServer <port>") and is reached as a proxy: Mono's WebClient
// sends its requests to the address in the http_proxy environment variable, with the absolute URI
// ("GET http://tile.openstreetmap.org/{z}/{x}/{y}.png"); "GET /{z}/{x}/{y}.png" is answered too.
// A tile server renders map data, which is not here: each tile is a 256x256 PNG with a light fill,
// a thin border and the text "z/x/y", so the map shows where each tile lands. Anything else gets
// 404. It answers one request per connection and runs until it is stopped (Ctrl+C, kill).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace TileServerStub
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int port;
            if (args.Length != 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("ERROR: usage: TileServer <port>");
                return 1;
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Tile server stand-in on 127.0.0.1:" + port);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    try
                    {
                        client.ReceiveTimeout = 5000;
                        Answer(client.GetStream());
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine("ERROR: " + ex.Message);
                    }
                }
            }
        }

        /// <summary>Reads the request line and the headers, then writes the tile or 404.</summary>
        private static void Answer(NetworkStream stream)
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            string requestLine = reader.ReadLine() ?? "";
            while (!string.IsNullOrEmpty(reader.ReadLine()))
            {
            }

            Match m = Regex.Match(requestLine, @"^GET (?:http://tile\.openstreetmap\.org)?/(\d+)/(\d+)/(\d+)\.png HTTP/1\.[01]$");
            bool found = m.Success;

            byte[] body = found ? DrawTile(m.Groups[1].Value + "/" + m.Groups[2].Value + "/" + m.Groups[3].Value) : Encoding.ASCII.GetBytes("Not Found");
            string head = (found ? "HTTP/1.0 200 OK" : "HTTP/1.0 404 Not Found") + "\r\n"
                + "Content-Type: " + (found ? "image/png" : "text/plain") + "\r\n"
                + "Content-Length: " + body.Length + "\r\n"
                + "Connection: close\r\n\r\n";
            byte[] headBytes = Encoding.ASCII.GetBytes(head);
            stream.Write(headBytes, 0, headBytes.Length);
            stream.Write(body, 0, body.Length);
            Console.WriteLine((found ? "200 " : "404 ") + requestLine);
        }

        private static byte[] DrawTile(string text)
        {
            using (Bitmap bitmap = new Bitmap(256, 256))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, 16))
            using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            using (MemoryStream png = new MemoryStream())
            {
                g.Clear(Color.FromArgb(242, 239, 233));
                g.DrawRectangle(Pens.DarkGray, 0, 0, 255, 255);
                g.DrawString(text, font, Brushes.DimGray, new RectangleF(0, 0, 256, 256), centre);
                bitmap.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }
    }
}
