// A stand-in for the customer-management web service (DBMgmt.asmx) that Cylerio.Support.DB.DBMgmt
// calls. It answers ExecDirect(Query), the one member the project calls, as a SOAP 1.1
// document/literal call: Query runs on a SQLite database file and the rows come back as the
// DataSet in ExecDirectResult. It creates the tables of schema.sql that are missing.
// Usage: mono DBMgmtService.exe <database file> <port>; it listens on 127.0.0.1 and takes the
// client's requests as a proxy would, whatever host their URL names.
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using Mono.Data.Sqlite;

namespace Cylerio.Stubs
{
	class DBMgmtService
	{
		const string Namespace = "http://services.example/webservices/CustomerMgmt/DBMgmt.asmx";
		const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";

		static void Main(string[] args)
		{
			SqliteConnection db = new SqliteConnection("Data Source=" + args[0]);
			db.Open();
			SqliteCommand schema = new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")), db);
			schema.ExecuteNonQuery();

			TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[1]));
			listener.Start();
			Console.WriteLine("Listening on 127.0.0.1:" + args[1]);
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				try
				{
					Answer(db, client.GetStream());
				}
				catch (Exception ex)
				{
					Console.Error.WriteLine(ex.Message);
				}
				client.Close();
			}
		}

		/// <summary>
		/// Reads one HTTP request (headers up to the blank line, then Content-Length bytes) and
		/// writes the SOAP answer.
		/// </summary>
		static void Answer(SqliteConnection db, NetworkStream stream)
		{
			StringBuilder headers = new StringBuilder();
			while (!headers.ToString().EndsWith("\r\n\r\n"))
			{
				int b = stream.ReadByte();
				if (b < 0) return;
				headers.Append((char)b);
			}
			int length = 0;
			string action = "";
			foreach (string line in headers.ToString().Split('\n'))
			{
				int colon = line.IndexOf(':');
				if (colon < 0) continue;
				string name = line.Substring(0, colon).Trim().ToLower();
				string value = line.Substring(colon + 1).Trim();
				if (name == "content-length") length = int.Parse(value);
				else if (name == "soapaction") action = value.Trim('"');
				else if (name == "expect") Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
			}
			byte[] body = new byte[length];
			for (int read = 0; read < length; )
			{
				int n = stream.Read(body, read, length - read);
				if (n <= 0) return;
				read += n;
			}

			string status = "200 OK";
			DataSet data = null;
			string fault = null;
			try
			{
				data = ExecDirect(db, action, body);
			}
			catch (Exception ex)
			{
				status = "500 Internal Server Error";
				fault = ex.Message;
			}
			byte[] envelope = Envelope(data, fault);
			Write(stream, "HTTP/1.1 " + status + "\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: " +
				envelope.Length + "\r\nConnection: close\r\n\r\n");
			stream.Write(envelope, 0, envelope.Length);
		}

		static DataSet ExecDirect(SqliteConnection db, string action, byte[] body)
		{
			if (action != Namespace + "/ExecDirect")
				throw new NotSupportedException("This stand-in answers ExecDirect only, not " + action + ".");
			XmlDocument request = new XmlDocument();
			request.Load(new MemoryStream(body));
			string query = request.GetElementsByTagName("Query", Namespace)[0].InnerText;
			DataSet data = new DataSet();
			new SqliteDataAdapter(query, db).Fill(data);
			return data;
		}

		/// <summary>
		/// The SOAP envelope: ExecDirectResult holds the DataSet's schema, then its diffgram; a
		/// fault holds the error's message.
		/// </summary>
		static byte[] Envelope(DataSet data, string fault)
		{
			MemoryStream output = new MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Encoding = new UTF8Encoding(false);
			XmlWriter writer = XmlWriter.Create(output, settings);
			writer.WriteStartElement("soap", "Envelope", Soap);
			writer.WriteStartElement("Body", Soap);
			if (fault != null)
			{
				writer.WriteStartElement("Fault", Soap);
				writer.WriteElementString("faultcode", "soap:Server");
				writer.WriteElementString("faultstring", fault);
				writer.WriteEndElement();
			}
			else
			{
				writer.WriteStartElement("ExecDirectResponse", Namespace);
				writer.WriteStartElement("ExecDirectResult", Namespace);
				data.WriteXmlSchema(writer);
				data.WriteXml(writer, XmlWriteMode.DiffGram);
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			writer.WriteEndElement();
			writer.Close();
			return output.ToArray();
		}

		static void Write(NetworkStream stream, string text)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(text);
			stream.Write(bytes, 0, bytes.Length);
		}
	}
}
