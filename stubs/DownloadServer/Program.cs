// 代わり (stand-in): ダウンロードサーバ http://myteacher-downloads.example の代わりです。
// DownloadServer.exe FOLDER PORT で 127.0.0.1:PORT だけを聞き、URL のパスにあたる FOLDER の下の
// ファイルを返します (…/downLoad/myTeacher.exe なら FOLDER/downLoad/myTeacher.exe)。ないときは 404。
// インストーラーは http_proxy=http://127.0.0.1:PORT でここに来るので、要求行には URL 全体が入ります。
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace DownloadServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[1]));
            listener.Start();
            while (true)
            {
                using (var client = listener.AcceptTcpClient())
                {
                    serve(client.GetStream(), args[0]);
                }
            }
        }

        static void serve(NetworkStream stream, string folder)
        {
            var reader = new StreamReader(stream, Encoding.ASCII);
            // 要求行 "GET http://…/downLoad/myTeacher.exe HTTP/1.1" (または "GET /downLoad/…")
            string[] request = reader.ReadLine().Split(' ');
            while (!string.IsNullOrEmpty(reader.ReadLine()))
            {
                // ヘッダは読み飛ばします。
            }
            string file = folder + Uri.UnescapeDataString(new Uri(new Uri("http://localhost"), request[1]).AbsolutePath);
            byte[] body = Encoding.ASCII.GetBytes("Not Found");
            string status = "404 Not Found";
            if (File.Exists(file))
            {
                body = File.ReadAllBytes(file);
                status = "200 OK";
            }
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 " + status + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(body, 0, body.Length);
        }
    }
}
