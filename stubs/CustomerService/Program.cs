// Stand-in for the customer service that WinUI.com.evbelix.RecordCustomer calls (RecordCustomer.asmx).
// It is not the real service: it answers the four SOAP operations the way the client's attributes
// shape them (SOAP 1.1, document/literal, namespace http://tempuri.org/), refuses every registration
// with an empty answer and appends every error report to a log, answering true.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace CustomerService
{
	/// <summary>
	/// The stand-in service: CustomerService.exe PORT [LOGFILE] listens on 127.0.0.1:PORT.
	/// </summary>
	public static class Program
	{
		#region Fields

		private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
		private const string Tempuri = "http://tempuri.org/";
		private static string logPath;

		#endregion

		#region Main

		/// <summary>
		/// Serves requests until the process is stopped.
		/// </summary>
		public static int Main(string[] args)
		{
			if (args.Length < 1)
			{
				Console.Error.WriteLine("usage: CustomerService.exe PORT [LOGFILE]");
				return 1;
			}
			logPath = Path.GetFullPath(args.Length > 1 ? args[1] : "CustomerService.log");
			string prefix = string.Format("http://127.0.0.1:{0}/", int.Parse(args[0]));
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(prefix);
			listener.Start();
			Console.WriteLine("Listening on {0}, error reports go to {1}", prefix, logPath);
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				try
				{
					Answer(context);
				}
				catch (Exception e)
				{
					Console.Error.WriteLine(e.Message);
				}
				finally
				{
					context.Response.Close();
				}
			}
		}

		#endregion

		#region Operations

		/// <summary>
		/// Reads the operation from the SOAP body and writes its answer.
		/// </summary>
		private static void Answer(HttpListenerContext context)
		{
			XmlDocument request = new XmlDocument();
			request.Load(context.Request.InputStream);
			XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
			ns.AddNamespace("soap", Soap);
			ns.AddNamespace("t", Tempuri);
			XmlElement call = (XmlElement)request.SelectSingleNode("/soap:Envelope/soap:Body/*", ns);
			string operation = call == null ? "" : call.LocalName;
			string result;
			switch (operation)
			{
				case "AddCustomerTrial":
				case "AddCustomerCD":
				case "AddCustomerEmail":
					result = "";
					Console.WriteLine("{0} from {1}: refused", operation, Value(call, ns, "Email"));
					break;
				default: // ReportError
					File.AppendAllText(logPath, string.Format("{0:yyyy-MM-dd HH:mm:ss} Email: {1} Version: {2} AppFlavour: {3}{5}{4}{5}{5}",
						DateTime.Now, Value(call, ns, "Email"), Value(call, ns, "Version"), Value(call, ns, "AppFlavour"), Value(call, ns, "ErrorText"), Environment.NewLine));
					result = "true";
					Console.WriteLine("ReportError logged");
					break;
			}
			Write(context, string.Format("<{0}Response xmlns=\"{1}\"><{0}Result>{2}</{0}Result></{0}Response>", operation, Tempuri, result));
		}

		private static string Value(XmlElement call, XmlNamespaceManager ns, string name)
		{
			XmlNode node = call.SelectSingleNode("t:" + name, ns);
			return node == null ? "" : node.InnerText;
		}

		private static void Write(HttpListenerContext context, string body)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(string.Format("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"{0}\"><soap:Body>{1}</soap:Body></soap:Envelope>", Soap, body));
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
		}

		#endregion
	}
}
