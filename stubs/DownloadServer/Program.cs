// 代わり (stand-in): ダウンロードサーバ https://myteacher-downloads.example の代わりです。
// DownloadServer.exe FOLDER PORT CERT で 127.0.0.1:PORT だけを聞き、URL のパスにあたる FOLDER の下の
// ファイルを返します (…/downLoad/myTeacher.exe なら FOLDER/downLoad/myTeacher.exe)。ないときは 404。
// インストーラーは http_proxy=http://127.0.0.1:PORT でここに来て CONNECT を送るので、そのあとは
// CERT (myteacher-downloads.example の証明書と鍵の PKCS#12 ファイル) で TLS を話します。
// 暗号化されていない要求にはファイルを返しません (404)。
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace DownloadServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var certificate = new X509Certificate2(args[2], "");
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[1]));
            listener.Start();
            while (true)
            {
                using (var client = listener.AcceptTcpClient())
                {
                    try
                    {
                        serve(client.GetStream(), args[0], certificate);
                    }
                    catch (IOException)
                    {
                        // 証明書を信頼されずに切られた接続などは捨てて、次を待ちます。
                    }
                }
            }
        }

        static void serve(Stream stream, string folder, X509Certificate2 certificate)
        {
            var reader = new StreamReader(stream, Encoding.ASCII);
            // 要求行 "CONNECT myteacher-downloads.example:443 HTTP/1.1"、TLS の中では "GET /downLoad/… HTTP/1.1"
            string[] request = reader.ReadLine().Split(' ');
            while (!string.IsNullOrEmpty(reader.ReadLine()))
            {
                // ヘッダは読み飛ばします。
            }
            if (request[0] == "CONNECT")
            {
                byte[] established = Encoding.ASCII.GetBytes("HTTP/1.0 200 Connection established\r\n\r\n");
                stream.Write(established, 0, established.Length);
                var tls = new SslStream(stream);
                tls.AuthenticateAsServer(certificate);
                serve(tls, folder, certificate);
                return;
            }
            string file = folder + Uri.UnescapeDataString(new Uri(new Uri("http://localhost"), request[1]).AbsolutePath);
            byte[] body = Encoding.ASCII.GetBytes("Not Found");
            string status = "404 Not Found";
            if (stream is SslStream && File.Exists(file))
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
