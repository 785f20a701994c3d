// Stand-in for the GDPR geo-check server behind http://geo-check.example/gdpr/eu: on a free loopback port,
// it answers every HTTP request with the text it was started with ("1": in the EEA or unknown; "0": outside).
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public static class GeoCheckServer
{
	public static int Start(string answer)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		Task.Run(async () =>
		{
			while (true)
			{
				using (TcpClient client = await listener.AcceptTcpClientAsync())
				{
					NetworkStream stream = client.GetStream();
					byte[] buffer = new byte[4096];
					string request = "";
					while (!request.Contains("\r\n\r\n"))
					{
						int read = await stream.ReadAsync(buffer, 0, buffer.Length);
						if (read == 0) break;
						request += Encoding.ASCII.GetString(buffer, 0, read);
					}
					byte[] body = Encoding.UTF8.GetBytes(answer);
					byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
					await stream.WriteAsync(head, 0, head.Length);
					await stream.WriteAsync(body, 0, body.Length);
				}
			}
		});
		return ((IPEndPoint)listener.LocalEndpoint).Port;
	}
}
