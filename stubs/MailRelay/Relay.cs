// Stand-in for the backup relay, the outside server that the app's backup by mail posts to: it
// sends nothing, but writes each mail into an outbox folder.
// Start: dotnet run --project stubs/MailRelay http://127.0.0.1:8025/ OUTBOX
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace MailRelay
{
	public static class Relay
	{
		public static void Main(string[] args)
		{
			if (args.Length != 2) {
				Console.Error.WriteLine("usage: MailRelay http://127.0.0.1:PORT/ OUTBOX");
				Environment.Exit(2);
			}
			Start(args[0], args[1]);
			Console.WriteLine("relay on {0}mail.php, mails go to {1}", args[0], args[1]);
			Thread.Sleep(Timeout.Infinite);
		}

		/// <summary>Listens on the prefix (such as http://127.0.0.1:8025/) until the listener is stopped.</summary>
		public static HttpListener Start(string prefix, string outbox)
		{
			Directory.CreateDirectory(outbox);
			var listener = new HttpListener();
			listener.Prefixes.Add(prefix);
			listener.Start();
			new Thread(() => {
				while (true) {
					HttpListenerContext context;
					try {
						context = listener.GetContext();
					} catch (Exception) {
						return;
					}
					Answer(context, outbox);
				}
			}) { IsBackground = true }.Start();
			return listener;
		}

		/// <summary>
		/// A POST to /mail.php with the form fields email and body writes one mail file, the address
		/// as its recipient and then the body, and answers "successed"; without an address it
		/// answers an error text and writes nothing.
		/// </summary>
		private static void Answer(HttpListenerContext context, string outbox)
		{
			string reply;
			if (context.Request.HttpMethod != "POST" || context.Request.Url.AbsolutePath != "/mail.php") {
				context.Response.StatusCode = 404;
				reply = "not found";
			} else {
				string form;
				using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
					form = reader.ReadToEnd();
				var fields = HttpUtility.ParseQueryString(form);
				string email = fields["email"];
				if (string.IsNullOrWhiteSpace(email)) {
					reply = "error: no email address";
				} else {
					string name = DateTime.Now.ToString("yyyyMMdd-HHmmss-fffffff") + ".eml";
					File.WriteAllText(Path.Combine(outbox, name), "To: " + email + "\r\n\r\n" + fields["body"]);
					reply = "successed";
				}
			}
			byte[] bytes = Encoding.UTF8.GetBytes(reply);
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}
	}
}
