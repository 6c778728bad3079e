// A stand-in for the game's remote servers (connection check, promotion lists and images,
// loading policy): it serves the files of this folder at http://localhost:Port/ while the host runs.
// The data files' image URLs name the same port.
using System.IO;
using System.Net;
using System.Threading;

public static class Server
{
	/// <summary>The one port setting; every server URL of the scenes is made from it.</summary>
	public const int Port = 8731;
	static HttpListener listener;

	public static string Url (string file) { return "http://localhost:" + Port + "/" + file; }

	public static void Start () {
		if (listener != null) return;
		string folder = Path.Combine(System.AppContext.BaseDirectory, "server");
		listener = new HttpListener();
		listener.Prefixes.Add(Url(""));
		listener.Start();
		HttpListener serving = listener;
		new Thread(() => {
			try {
				while (true) {
					HttpListenerContext context = serving.GetContext();
					string path = Path.Combine(folder, Path.GetFileName(context.Request.Url.AbsolutePath));
					if (File.Exists(path)) context.Response.OutputStream.Write(File.ReadAllBytes(path));
					else context.Response.StatusCode = 404;
					context.Response.Close();
				}
			} catch (HttpListenerException) {
				// Stopped: the host runs offline.
			}
		}) { IsBackground = true }.Start();
	}

	/// <summary>Stops serving, as a device without network: every request then fails.</summary>
	public static void Stop () {
		if (listener == null) return;
		listener.Stop();
		listener = null;
	}
}
