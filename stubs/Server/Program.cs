// Stand-in for the game's server (scms1.example), reached through http_proxy pointed at it.
//   dotnet run --project stubs/Server -- PASSWORD [PORT] [FEEDBACK_FILE]
// GET  /engine/unity_android/TestPwd.php?pwd=P  answers "1" when P is PASSWORD, else "0".
// POST /engine/unity_android/Feedback.php       (desc, email, cname, sub) appends the feedback to FEEDBACK_FILE and
//                                               answers "1"; "0" when desc is empty.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

static class Program
{
	static string password, feedbackFile;

	static void Main(string[] args)
	{
		password = args[0];
		TcpListener listener = new TcpListener(IPAddress.Loopback, args.Length > 1 ? int.Parse(args[1]) : 8080);
		feedbackFile = args.Length > 2 ? args[2] : "feedback.txt";
		listener.Start();
		Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		while (true)
		{
			TcpClient client = listener.AcceptTcpClient();
			Task.Run(() => Serve(client));
		}
	}

	static Dictionary<string, string> Fields(string encoded)
	{
		Dictionary<string, string> fields = new Dictionary<string, string>();
		foreach (string pair in encoded.Split('&', StringSplitOptions.RemoveEmptyEntries))
		{
			string[] kv = pair.Split('=', 2);
			fields[Uri.UnescapeDataString(kv[0].Replace('+', ' '))] = kv.Length > 1 ? Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : "";
		}
		return fields;
	}

	static void Serve(TcpClient client)
	{
		using (client)
		using (NetworkStream stream = client.GetStream())
		{
			StreamReader reader = new StreamReader(stream, Encoding.UTF8);
			string[] requestLine = (reader.ReadLine() ?? "").Split(' ');
			int length = 0;
			for (string header = reader.ReadLine(); !string.IsNullOrEmpty(header); header = reader.ReadLine())
				if (header.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
					length = int.Parse(header.Substring(15).Trim());
			char[] body = new char[length];
			for (int read = 0; read < length; )
				read += reader.Read(body, read, length - read);

			Uri url = new Uri(new Uri("http://scms1.example"), requestLine.Length > 1 ? requestLine[1] : "/");
			string status = "200 OK", answer;
			if (url.AbsolutePath == "/engine/unity_android/TestPwd.php")
			{
				string given;
				answer = Fields(url.Query.TrimStart('?')).TryGetValue("pwd", out given) && given == password ? "1" : "0";
			}
			else if (url.AbsolutePath == "/engine/unity_android/Feedback.php" && requestLine[0] == "POST")
			{
				Dictionary<string, string> form = Fields(new string(body));
				string desc, email, cname, sub;
				form.TryGetValue("email", out email);
				form.TryGetValue("cname", out cname);
				form.TryGetValue("sub", out sub);
				answer = form.TryGetValue("desc", out desc) && desc != "" ? "1" : "0";
				if (answer == "1")
					lock (feedbackFile)
						File.AppendAllText(feedbackFile, "sub=" + sub + "\temail=" + email + "\tcname=" + cname + "\tdesc=" + desc + "\n");
			}
			else
			{
				status = "404 Not Found";
				answer = "";
			}
			Console.WriteLine(requestLine[0] + " " + url.PathAndQuery + " -> " + answer);
			byte[] bytes = Encoding.UTF8.GetBytes(answer);
			byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: text/plain\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n");
			stream.Write(head, 0, head.Length);
			stream.Write(bytes, 0, bytes.Length);
		}
	}
}
