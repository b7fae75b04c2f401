/*
 * Tests Updates.Check against a DBMgmtService process that runs queries on a SQLite file; the
 * default proxy routes the client's requests to it. The MessageBox that Check opens is answered by
 * a WinForms Timer, whose ticks run on the UI thread while the modal box pumps messages.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Cylerio.Support;
using Mono.Data.Sqlite;
using Xunit;

namespace Cylerio.Tests
{
	public class UpdatesTests
	{
		// Answers the "Updates" MessageBox with the button named answer; returns the buttons it had.
		static string CheckAnswering(int productID, string productVersion, string answer, out bool result)
		{
			// buttons collects the text of each button on the first form titled "Updates",
			// separated by spaces, before the one named answer is clicked.
			string buttons = "";
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form.Text != "Updates") continue;
					// Stopping the timer first keeps later ticks from clicking again.
					timer.Stop();
					foreach (Control c in form.Controls)
						if (c is Button) buttons += c.Text + " ";
					foreach (Control c in form.Controls)
						if (c is Button && c.Text == answer) ((Button)c).PerformClick();
					return;
				}
			};
			timer.Start();
			result = Updates.Check(productID, productVersion);
			timer.Dispose();
			return buttons.Trim();
		}

		[Fact]
		public void CheckOffersTheFirstNewerReleaseAndElseSaysNoUpdatesWereFound()
		{
			string database = Path.Combine(Path.GetTempPath(), "Cylerio.Tests.updates.db");
			File.Delete(database);
			// Port 0 makes the system choose a free port, which is read and released for the
			// service to bind.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			ProcessStartInfo start = new ProcessStartInfo("mono", "DBMgmtService.exe \"" + database + "\" " + port);
			start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			Process service = Process.Start(start);
			IWebProxy proxy = WebRequest.DefaultWebProxy;
			try
			{
				// Reading the service's first output line waits until it has printed that it is
				// listening.
				Assert.StartsWith("Listening", service.StandardOutput.ReadLine());
				WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
				using (SqliteConnection db = new SqliteConnection("Data Source=" + database))
				{
					db.Open();
					// Product 7 gets releases 1.0.0 and 1.2.0 and a beta 2.0.0. From 1.1.0, Check
					// is expected to offer 1.2.0 with Yes and No, and to return false when
					// declined. From 1.2.0 the beta is not offered, so only OK shows; product 8
					// has no rows.
					string[,] rows = { { "1.0.0", "Release" }, { "1.2.0", "Release" }, { "2.0.0", "Beta" } };
					for (int i = 0; i < rows.GetLength(0); i++)
					{
						SqliteCommand insert = new SqliteCommand("INSERT INTO [UPDATE] (ProductID, Version, Type, URL) VALUES (7, @version, @type, 'http://downloads.example/setup.exe')", db);
						insert.Parameters.AddWithValue("@version", rows[i, 0]);
						insert.Parameters.AddWithValue("@type", rows[i, 1]);
						insert.ExecuteNonQuery();
					}
				}

				bool result;
				Assert.Equal("Yes No", CheckAnswering(7, "1.1.0", "No", out result));
				Assert.False(result);
				Assert.Equal("OK", CheckAnswering(7, "1.2.0", "OK", out result));
				Assert.False(result);
				Assert.Equal("OK", CheckAnswering(8, "1.0.0", "OK", out result));
				Assert.False(result);
			}
			finally
			{
				// The proxy is restored and the service killed even when an assertion fails.
				WebRequest.DefaultWebProxy = proxy;
				service.Kill();
				File.Delete(database);
			}
		}
	}
}
