// Stand-in for the game's download-counter server, on 127.0.0.1 and reached through http_proxy:
// it takes a request for any address, answers a POST (the download event) with "success" and a
// GET with a small HTML page whose root element declares itemtype http://schema.org/WebPage,
// which is what NetworkCheck looks for. It prints each download event's answer.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public sealed class DownloadCounterServer : IDisposable
{
    public const string Page = "<html itemscope itemtype=\"http://schema.org/WebPage\"><head><title>Downloads</title></head><body></body></html>";

    readonly TcpListener listener;
    public int Port { get; }
    /// <summary>Download events received.</summary>
    public int Posts;
    /// <summary>What a POST is answered with.</summary>
    public string PostReply = "success";

    public DownloadCounterServer(int port = 0)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        Task.Run(Accept);
    }

    async Task Accept()
    {
        while (true)
        {
            TcpClient client;
            try { client = await listener.AcceptTcpClientAsync(); }
            catch (Exception) { return; }
            _ = Task.Run(() => Serve(client));
        }
    }

    void Serve(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            var reader = new StreamReader(stream, Encoding.ASCII);
            string requestLine = reader.ReadLine() ?? "";
            int length = 0;
            for (string header = reader.ReadLine(); !string.IsNullOrEmpty(header); header = reader.ReadLine())
                if (header.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                    length = int.Parse(header.Substring(15).Trim());
            reader.ReadBlock(new char[length], 0, length);
            string body = Page;
            if (requestLine.StartsWith("POST "))
            {
                System.Threading.Interlocked.Increment(ref Posts);
                body = PostReply;
                Console.WriteLine("Download counter: download event answered " + body);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/html\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(bytes, 0, bytes.Length);
        }
    }

    public void Dispose() => listener.Stop();

    /// <summary>Runs on the port given (8080 if none) until standard input ends.</summary>
    public static void Main(string[] args)
    {
        using (var server = new DownloadCounterServer(args.Length > 0 ? int.Parse(args[0]) : 8080))
        {
            Console.WriteLine("Download counter stand-in on 127.0.0.1:" + server.Port + "; set http_proxy=http://127.0.0.1:" + server.Port + " for the game.");
            while (Console.ReadLine() != null) { }
        }
    }
}
