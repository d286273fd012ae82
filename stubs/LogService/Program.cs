// Stand-in for the vendor's log web service (SOAP 1.1, namespace http://tempuri.org/), for the two
// operations the project calls: WSErrorReport and ToolFeedBack.
// Usage: LogServiceStandIn.exe 127.0.0.1:PORT FILE
// Each request's fields are appended to FILE, one a line, as Operation.field=value (line breaks in a
// value written as \n); the answer is the operation's empty response.
using System;
using System.IO;
using System.Net;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace LogServiceStandIn
{
    public static class Program
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Tempuri = "http://tempuri.org/";

        public static void Main(string[] args)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://" + args[0] + "/");
            listener.Start();
            Console.WriteLine("Log service stand-in listening on " + args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Answer(context, args[1]);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    context.Response.StatusCode = 500;
                    context.Response.Close();
                }
            }
        }

        private static void Answer(HttpListenerContext context, string file)
        {
            XDocument request = XDocument.Load(context.Request.InputStream);
            XElement operation = request.Root.Element(Soap + "Body").Elements().First();
            string name = operation.Name.LocalName;
            if (operation.Name.Namespace != Tempuri || (name != "WSErrorReport" && name != "ToolFeedBack"))
                throw new InvalidOperationException("Unknown operation " + operation.Name);

            StringBuilder lines = new StringBuilder();
            foreach (XElement field in operation.Elements())
                lines.Append(name + "." + field.Name.LocalName + "=" + field.Value.Replace("\r", "").Replace("\n", "\\n") + Environment.NewLine);
            lock (typeof(Program))
            {
                File.AppendAllText(file, lines.ToString());
            }

            XDocument response = new XDocument(new XElement(Soap + "Envelope",
                new XElement(Soap + "Body", new XElement(Tempuri + (name + "Response")))));
            byte[] bytes = Encoding.UTF8.GetBytes(response.ToString());
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
