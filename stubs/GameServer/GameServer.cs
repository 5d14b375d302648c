// Stand-in for the game's server: the asset CDN (serves the files of a folder) and the bug-report endpoint
// (POST /report with form field "val", printed and kept), on 127.0.0.1 at a port the caller chooses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;

public sealed class GameServer : IDisposable
{
	readonly HttpListener listener = new HttpListener();
	readonly string root;
	public readonly List<string> Reports = new List<string>();
	public string Url { get; }

	public GameServer(string root, int port)
	{
		this.root = Path.GetFullPath(root) + Path.DirectorySeparatorChar;
		Url = "http://127.0.0.1:" + port + "/";
		listener.Prefixes.Add(Url);
		listener.Start();
		Task.Run(Serve);
	}

	async Task Serve()
	{
		while (listener.IsListening)
		{
			HttpListenerContext context;
			try { context = await listener.GetContextAsync(); }
			catch (Exception) { return; }
			try { Handle(context.Request, context.Response); }
			catch (Exception e) { Console.Error.WriteLine("[server] " + e.Message); }
			context.Response.Close();
		}
	}

	void Handle(HttpListenerRequest request, HttpListenerResponse response)
	{
		byte[] body;
		if (request.HttpMethod == "POST" && request.Url.AbsolutePath == "/report")
		{
			string val = HttpUtility.ParseQueryString(new StreamReader(request.InputStream).ReadToEnd())["val"];
			lock (Reports) Reports.Add(val);
			Console.WriteLine("[server] report: " + val);
			body = Encoding.UTF8.GetBytes("ok");
		}
		else
		{
			string path = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(request.Url.AbsolutePath).TrimStart('/')));
			if (path.StartsWith(root, StringComparison.Ordinal) && File.Exists(path)) body = File.ReadAllBytes(path);
			else { response.StatusCode = 404; body = Encoding.UTF8.GetBytes("not found"); }
		}
		response.OutputStream.Write(body, 0, body.Length);
	}

	public void Dispose() { listener.Close(); }
}
