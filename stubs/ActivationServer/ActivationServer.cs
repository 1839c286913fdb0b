// Stand-in for the activation server's Provisioning SOAP service, which cannot be had here.
// It stands in for a licence server, so it always refuses: every GetUpdateMessages is answered
// BadUser, whatever the credentials; any other request gets a SOAP fault.
// Usage: ActivationServer <port>   (listens on http://127.0.0.1:<port>/)
using System;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

namespace ActivationServer
{
	internal static class Program
	{
		private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
		private const string Service = "http://tempuri.org/";

		private static void Main(string[] args)
		{
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
			listener.Start();
			Console.WriteLine("Activation server stand-in listening on http://127.0.0.1:{0}/", args[0]);
			while (true) {
				HttpListenerContext context = listener.GetContext();
				string body;
				try {
					body = Answer(context.Request);
				}
				catch (Exception ex) {
					context.Response.StatusCode = 500;
					body = "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>" + SecurityElement.Escape(ex.Message) + "</faultstring></soap:Fault>";
				}
				byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + Soap + "\"><soap:Body>" + body + "</soap:Body></soap:Envelope>");
				context.Response.ContentType = "text/xml; charset=utf-8";
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
		}

		private static string Answer(HttpListenerRequest request)
		{
			XmlDocument envelope = new XmlDocument();
			envelope.Load(request.InputStream);
			XmlElement call = envelope.DocumentElement["Body", Soap]["GetUpdateMessages", Service];
			if (call == null) {
				throw new InvalidOperationException("Only GetUpdateMessages is served");
			}
			XmlElement identity = call["identity", Service];
			Console.WriteLine("GetUpdateMessages from UserID \"{0}\", version \"{1}\": refused, BadUser", identity["UserID", Service].InnerText, call["version", Service].InnerText);
			return "<GetUpdateMessagesResponse xmlns=\"" + Service + "\"><GetUpdateMessagesResult>BadUser</GetUpdateMessagesResult></GetUpdateMessagesResponse>";
		}
	}
}
