/*
 * Checks that the INTERNET_WEB label shows "WEB-->" followed by the text fetched from its URL. The
 * URL points at a free loopback port, where an HttpListener gives one reply, and the label shows
 * only the prefix when the request fails.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class WebTextTests : SceneTest {
	static string LocalUrl() {
		// Port 0 lets the system pick a free port, and the listener is stopped so HttpListener can
		// take that port.
		var socket = new TcpListener(IPAddress.Loopback, 0);
		socket.Start();
		int port = ((IPEndPoint)socket.LocalEndpoint).Port;
		socket.Stop();
		return "http://127.0.0.1:" + port + "/testo.txt";
	}

	INTERNET_WEB Label(string url) {
		var label = Make<INTERNET_WEB>("INTERNET_WEB");
		label.MY_URL = url;
		label.SendMessage("Start");
		return label;
	}

	[Fact]
	public void TheLabelShowsTheTextAtItsUrl() {
		string url = LocalUrl();
		using var server = new HttpListener();
		server.Prefixes.Add(url.Replace("testo.txt", ""));
		server.Start();
		// It answers exactly one request, on a background thread, and sends "?" for any other
		// path.
		Task.Run(() => {
			var context = server.GetContext();
			byte[] body = Encoding.UTF8.GetBytes(context.Request.Url.AbsolutePath == "/testo.txt" ? "Ciao dal web" : "?");
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		});
		var label = Label(url);
		Assert.Equal(new[] { "WEB-->Ciao dal web" }, Gui(label));
		Assert.Equal(34, GUI.skin.label.fontSize);
	}

	[Fact]
	public void AFailedRequestLeavesTheLabelEmpty() {
		// Nothing listens on the fresh port, so the request fails.
		Assert.Equal(new[] { "WEB-->" }, Gui(Label(LocalUrl())));
	}
}
