// Stand-in for the GDPR geo-check server behind http://geo-check.example/gdpr/eu: on a free loopback port,
// it answers every HTTP request with the text it was started with ("1": in the EEA or unknown; "0": outside).
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public static class GeoCheckServer
{
	public static int Start(string answer)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		new Thread(() =>
		{
			while (true)
				using (TcpClient client = listener.AcceptTcpClient())
				{
					StreamReader request = new StreamReader(client.GetStream());
					while (!string.IsNullOrEmpty(request.ReadLine())) { }
					byte[] reply = Encoding.UTF8.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + Encoding.UTF8.GetByteCount(answer)
						+ "\r\nConnection: close\r\n\r\n" + answer);
					client.GetStream().Write(reply, 0, reply.Length);
				}
		}) { IsBackground = true }.Start();
		return ((IPEndPoint)listener.LocalEndpoint).Port;
	}
}
