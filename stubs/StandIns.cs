// Stand-ins, on 127.0.0.1 only, for the two servers the program talks to:
// - the game's world-data server (a plain stand-in): answers .../ally.txt.gz, .../tribe.txt.gz and
//   .../village.txt.gz, asked for through a proxy setting, gzipped from the text files in the data
//   folder;
// - the report web service (a small working replacement): answers the SOAP calls Retrieve and
//   RetrieveForPlayer from reports.txt in the data folder.
// Usage: mono StandIns.exe [data folder] [port]; the defaults are the data folder beside the
// program and port 8089.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace StandIns
{
    public class StandInServer
    {
        const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        const string ServiceNamespace = "http://tempuri.org/";
        static readonly string[] WorldFiles = { "ally.txt", "tribe.txt", "village.txt" };
        static readonly string[] Troops = { "sp", "sw", "axe", "scout", "lc", "hc", "ram", "cat", "noble" };

        readonly string dataFolder;
        TcpListener listener;

        public StandInServer(string dataFolder)
        {
            this.dataFolder = dataFolder;
        }

        public static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            int port = new StandInServer(folder).Start(args.Length > 1 ? int.Parse(args[1]) : 8089);
            Console.WriteLine("Stand-ins listening on http://127.0.0.1:" + port + "/ with the data in " + folder);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Listens on the port (0 picks a free one) and returns it
        /// </summary>
        public int Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(state => Serve(client));
            }
        }

        void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                string status = "200 OK", type = "application/octet-stream";
                byte[] answer;
                try
                {
                    string[] request = ReadLine(stream).Split(' ');
                    int length = 0;
                    bool expectContinue = false;
                    for (string line = ReadLine(stream); line != ""; line = ReadLine(stream))
                    {
                        string name = line.Substring(0, line.IndexOf(':')).Trim().ToLowerInvariant();
                        string value = line.Substring(line.IndexOf(':') + 1).Trim();
                        if (name == "content-length")
                            length = int.Parse(value);
                        else if (name == "expect")
                            expectContinue = value.ToLowerInvariant() == "100-continue";
                    }
                    // Only POST is read as a SOAP call; any other method, HEAD included, is
                    // answered as a file request with a body, which an HTTP server does not send
                    // for HEAD.
                    if (request[0] == "POST")
                    {
                        if (expectContinue)
                            Write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
                        // The body is read by Content-Length alone: a chunked body, which an
                        // HTTP/1.1 server has to accept, is not decoded, and a request without the
                        // header gets an empty body.
                        byte[] body = new byte[length];
                        for (int read = 0; read < length; )
                            read += stream.Read(body, read, length - read);
                        answer = AnswerSoap(body);
                        type = "text/xml; charset=utf-8";
                    }
                    else
                    {
                        // A proxied request names the whole address: http://host/map//ally.txt.gz
                        string path = request[1].Split('?')[0];
                        string file = path.Substring(path.LastIndexOf('/') + 1);
                        if (file.EndsWith(".gz"))
                            file = file.Substring(0, file.Length - 3);
                        if (Array.IndexOf(WorldFiles, file) < 0)
                            throw new FileNotFoundException("No such world file: " + path);
                        answer = Gzip(string.Join("\n", DataLines(file)) + "\n");
                    }
                }
                catch (Exception ex)
                {
                    status = ex is FileNotFoundException ? "404 Not Found" : "500 Internal Server Error";
                    type = "text/plain";
                    answer = Encoding.UTF8.GetBytes(ex.Message);
                }
                // Every answer closes the connection, so each connection serves one request and
                // keep-alive is never used.
                Write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + type +
                    "\r\nContent-Length: " + answer.Length + "\r\nConnection: close\r\n\r\n"));
                Write(stream, answer);
            }
        }

        static string ReadLine(Stream stream)
        {
            StringBuilder line = new StringBuilder();
            for (int b = stream.ReadByte(); b != '\n'; b = stream.ReadByte())
            {
                if (b < 0)
                    throw new EndOfStreamException();
                if (b != '\r')
                    line.Append((char)b);
            }
            return line.ToString();
        }

        static void Write(Stream stream, byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
        }

        static byte[] Gzip(string text)
        {
            MemoryStream ms = new MemoryStream();
            using (GZipStream gzip = new GZipStream(ms, CompressionMode.Compress))
            {
                byte[] bytes = Encoding.UTF8.GetBytes(text);
                gzip.Write(bytes, 0, bytes.Length);
            }
            return ms.ToArray();
        }

        /// <summary>
        /// The lines of a data file, without its comment lines
        /// </summary>
        List<string> DataLines(string file)
        {
            List<string> lines = new List<string>();
            foreach (string line in File.ReadAllLines(Path.Combine(dataFolder, file)))
                if (line.Trim() != "" && !line.StartsWith("#"))
                    lines.Add(line);
            return lines;
        }

        byte[] AnswerSoap(byte[] body)
        {
            XmlDocument request = new XmlDocument();
            request.Load(new MemoryStream(body));
            XmlElement call = (XmlElement)request.GetElementsByTagName("Body", SoapNamespace)[0].SelectSingleNode("*");
            DataTable reports = Reports();
            List<DataRow> found = new List<DataRow>();
            if (call.LocalName == "Retrieve")
            {
                // Reports on x|y newer than lastCheck, the newest first: the caller keeps the first.
                int x = XmlConvert.ToInt32(Argument(call, "x"));
                int y = XmlConvert.ToInt32(Argument(call, "y"));
                DateTime lastCheck = XmlConvert.ToDateTime(Argument(call, "lastCheck"), XmlDateTimeSerializationMode.Local);
                foreach (DataRow row in reports.Rows)
                    if ((int)row["VillageXCord"] == x && (int)row["VillageYCord"] == y && (DateTime)row["ReportOn"] > lastCheck)
                        found.Add(row);
                found.Sort((a, b) => ((DateTime)b["ReportOn"]).CompareTo((DateTime)a["ReportOn"]));
            }
            else if (call.LocalName == "RetrieveForPlayer")
            {
                // Reports on every village the player owns, the oldest first: the caller keeps the
                // last one of each village.
                List<string> villages = PlayersVillages(Argument(call, "playerName"));
                foreach (DataRow row in reports.Rows)
                    if (villages.Contains(row["VillageXCord"] + "|" + row["VillageYCord"]))
                        found.Add(row);
                found.Sort((a, b) => ((DateTime)a["ReportOn"]).CompareTo((DateTime)b["ReportOn"]));
            }
            else
                throw new InvalidOperationException("Unknown call " + call.LocalName);

            DataSet answer = new DataSet("Reports");
            answer.Tables.Add(reports.Clone());
            foreach (DataRow row in found)
                answer.Tables[0].ImportRow(row);

            MemoryStream ms = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartElement("soap", "Envelope", SoapNamespace);
                writer.WriteStartElement("soap", "Body", SoapNamespace);
                writer.WriteStartElement(call.LocalName + "Response", ServiceNamespace);
                writer.WriteStartElement(call.LocalName + "Result", ServiceNamespace);
                answer.WriteXmlSchema(writer);
                answer.WriteXml(writer, XmlWriteMode.DiffGram);
                writer.WriteEndDocument();
            }
            return ms.ToArray();
        }

        static string Argument(XmlElement call, string name)
        {
            foreach (XmlNode node in call.ChildNodes)
                if (node.LocalName == name)
                    return node.InnerText;
            throw new ArgumentException("Missing argument " + name);
        }

        /// <summary>
        /// The reports file as the service answers it: ReportID, ReportFrom, ReportOn, nine troop
        /// counts in, nine out, wall, then the village's coordinates
        /// </summary>
        DataTable Reports()
        {
            DataTable table = new DataTable("Report");
            table.Columns.Add("ReportID", typeof(int));
            table.Columns.Add("ReportFrom", typeof(string));
            table.Columns.Add("ReportOn", typeof(DateTime));
            foreach (string direction in new[] { "in_", "out_" })
                foreach (string troop in Troops)
                    table.Columns.Add(direction + troop, typeof(int));
            table.Columns.Add("wall", typeof(int));
            table.Columns.Add("VillageXCord", typeof(int));
            table.Columns.Add("VillageYCord", typeof(int));
            int id = 0;
            foreach (string line in DataLines("reports.txt"))
            {
                string[] fields = line.Split(',');
                object[] values = new object[table.Columns.Count];
                values[0] = ++id;
                values[1] = fields[2];
                values[2] = DateTime.ParseExact(fields[3], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                for (int i = 0; i < 19; i++)
                    values[3 + i] = int.Parse(fields[4 + i]);
                values[22] = int.Parse(fields[0]);
                values[23] = int.Parse(fields[1]);
                table.Rows.Add(values);
            }
            return table;
        }

        /// <summary>
        /// "x|y" of every village of the named player in the world data
        /// </summary>
        List<string> PlayersVillages(string playerName)
        {
            string playerID = null;
            foreach (string line in DataLines("tribe.txt"))
            {
                string[] fields = line.Split(',');
                if (WebUtility.UrlDecode(fields[1]) == playerName)
                    playerID = fields[0];
            }
            List<string> villages = new List<string>();
            foreach (string line in DataLines("village.txt"))
            {
                string[] fields = line.Split(',');
                if (fields[4] == playerID)
                    villages.Add(fields[2] + "|" + fields[3]);
            }
            return villages;
        }
    }
}
