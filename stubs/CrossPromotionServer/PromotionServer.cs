// Replacement of the cross-promotion server (www.welrotra.example), which cannot be had here. It serves the
// files of a folder by the request's path on loopback, also to requests in proxy form (the whole URL in the
// request line), so the standard http_proxy setting can point the game's downloads at it.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public class PromotionServer : IDisposable
{
	readonly TcpListener listener;
	readonly string folder;

	public PromotionServer(string folder, int port)
	{
		this.folder = folder;
		listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Task.Run(Serve);
	}

	public int port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

	async Task Serve()
	{
		while (true)
		{
			TcpClient client;
			try
			{
				client = await listener.AcceptTcpClientAsync();
			}
			catch (ObjectDisposedException)
			{
				return;
			}
			catch (SocketException)
			{
				return;
			}
			_ = Task.Run(() => Answer(client));
		}
	}

	void Answer(TcpClient client)
	{
		using (client)
		using (NetworkStream stream = client.GetStream())
		{
			var reader = new StreamReader(stream, Encoding.ASCII);
			string[] request = (reader.ReadLine() ?? string.Empty).Split(' ');
			while (!string.IsNullOrEmpty(reader.ReadLine()))
			{
			}
			string target = request.Length > 1 ? request[1] : "/";
			Uri absolute;
			string path = Uri.TryCreate(target, UriKind.Absolute, out absolute) ? absolute.AbsolutePath : target;
			string file = Path.Combine(folder, Path.GetFileName(Uri.UnescapeDataString(path)));
			byte[] body = File.Exists(file) ? File.ReadAllBytes(file) : Encoding.ASCII.GetBytes("not found");
			string status = File.Exists(file) ? "200 OK" : "404 Not Found";
			string type = file.EndsWith(".png") ? "image/png" : "text/plain";
			byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + type + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
			stream.Write(head, 0, head.Length);
			stream.Write(body, 0, body.Length);
		}
	}

	public void Dispose()
	{
		listener.Stop();
	}
}
