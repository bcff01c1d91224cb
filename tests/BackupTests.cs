/*
 * Starts a mail relay on a free loopback port that writes to a fresh temporary outbox folder. It
 * points BACKUP_URL at that relay and starts the app with one category, Work, holding list A. Each
 * test sends a backup from the function menu and checks both the printed dialog and the files in
 * the outbox. Dispose closes the relay, clears the variable and deletes the outbox, so no test
 * sees another's mail.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using SuperReminder;
using Xunit;

namespace TodoApp.Tests
{
	/// <summary>Backup by mail to the relay's stand-in, started here on 127.0.0.1.</summary>
	public class BackupTests : IDisposable
	{
		readonly string outbox = Path.Combine(Path.GetTempPath(), "outbox-" + Guid.NewGuid());
		readonly HttpListener relay;

		public BackupTests()
		{
			// Port 0 makes the OS pick an unused port; the listener is stopped at once so that the
			// relay can bind that number.
			var free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			relay = MailRelay.Relay.Start("http://127.0.0.1:" + port + "/", outbox);
			// Uses the relay's port, with mail.php as the path.
			Environment.SetEnvironmentVariable("BACKUP_URL", "http://127.0.0.1:" + port + "/mail.php");
			Device.Start(Device.Category("Work", "A"));
		}

		public void Dispose()
		{
			relay.Close();
			Environment.SetEnvironmentVariable("BACKUP_URL", null);
			// The recursive delete also removes any mail files the relay wrote.
			Directory.Delete(outbox, true);
		}

		/// <summary>
		/// Opens the menu, picks row 4, types the address into the input dialog and confirms; the
		/// four steps print four seconds of frames.
		/// </summary>
		static string Send(string address) =>
			Device.Do("tap FunctionButton", "tap ListPanel_1/4", "type EditableText_1 " + address, "tap OKButton");

		[Fact]
		public void BackupMailsTheSavedDataToTheAddress()
		{
			string screen = Send("me@example.com");

			Assert.Contains("-- MessageDialog \"successed\"", screen);
			string mail = File.ReadAllText(Assert.Single(Directory.GetFiles(outbox)));
			// The expected mail is a To header, a blank CRLF line, and then the saved file's text
			// unchanged.
			Assert.Equal("To: me@example.com\r\n\r\n" + File.ReadAllText(PublicFunctions.SAVE_FILE_NAME), mail);
		}

		[Fact]
		public void InvalidAddressOrAMissingRelayShowsTheError()
		{
			string invalid = Send("me-at-example");
			Device.Do("tap Close");
			// Closing the relay here means the second send finds nothing listening.
			relay.Close();
			string missing = Send("me@example.com");

			Assert.Contains("-- MessageDialog \"ERROR\"\nEmail is invalid.", invalid);
			Assert.Contains("-- MessageDialog \"ERROR\"", missing);
			Assert.DoesNotContain("successed", missing);
			// Neither the refused address nor the failed send may leave a mail file.
			Assert.Empty(Directory.GetFiles(outbox));
		}
	}
}
