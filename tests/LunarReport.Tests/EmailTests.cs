/*
 * Tests downloading and mailing against servers run inside the test: a one-shot HTTP listener for
 * downloads and a minimal SMTP responder on loopback. Each test instance gets its own temporary
 * folder and points LunarObservations.AppPath at it, so the address file and any unpacked files
 * land there. The mailing test loads the sample report through the editor and checks the
 * recipients and body that the responder receives.
 */
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using LunarReport;
using Xunit;

public class EmailTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test gets a fresh random folder.
    /// </summary>
    readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    public EmailTests()
    {
        Directory.CreateDirectory(Folder);
        LunarObservations.AppPath = Folder;
    }

    /// <summary>Answers one request on a free local port, with Body when Name is asked for; returns the address.</summary>
    static string ServeOnce(string Name, byte[] Body)
    {
        // Port 0 lets the system choose a free port; the listener is stopped so HttpListener can
        // take that same port.
        TcpListener FreePort = new TcpListener(IPAddress.Loopback, 0);
        FreePort.Start();
        string Url = "http://localhost:" + ((IPEndPoint)FreePort.LocalEndpoint).Port + "/";
        FreePort.Stop();
        HttpListener Server = new HttpListener();
        Server.Prefixes.Add(Url);
        Server.Start();
        // The request is answered on a background task so the caller can go on to download; the
        // server stops after one response.
        Task.Run(() =>
        {
            HttpListenerContext Request = Server.GetContext();
            // Any other path gets an empty body.
            byte[] Answer = Request.Request.Url.AbsolutePath == Name ? Body : new byte[0];
            Request.Response.ContentLength64 = Answer.Length;
            // A set length and no keep-alive let the client see where the response ends.
            Request.Response.KeepAlive = false;
            Request.Response.OutputStream.Write(Answer, 0, Answer.Length);
            Request.Response.Close();
            Server.Stop();
        });
        return Url;
    }

    [Fact]
    public void Download_fetches_the_address_file_from_the_server_set()
    {
        // Only /EmailAddresses.txt gets the body, so the download must ask for that name under the
        // configured server.
        LunarReport.Properties.Settings.Default.EmailAddressServer = ServeOnce("/EmailAddresses.txt", Encoding.ASCII.GetBytes("reports@example.org\n"));

        using (EditorTests.CloseMessageBoxes())
            Assert.True(Emails.GetCurrentAddresses());
        Assert.Equal("reports@example.org\n", File.ReadAllText(Path.Combine(Folder, "EmailAddresses.txt")));
    }

    [Fact]
    public void Download_unpacks_a_zip_into_its_folder_and_a_gzip_into_its_file()
    {
        MemoryStream Zip = new MemoryStream();
        // leaveOpen true keeps the MemoryStream usable after the archive is closed and its
        // directory written.
        using (ZipArchive Archive = new ZipArchive(Zip, ZipArchiveMode.Create, true))
        using (StreamWriter Writer = new StreamWriter(Archive.CreateEntry("lists/Zipped.txt").Open()))
            Writer.Write("zipped");
        MemoryStream Gzip = new MemoryStream();
        using (GZipStream Packer = new GZipStream(Gzip, CompressionMode.Compress, true))
            Packer.Write(Encoding.ASCII.GetBytes("gzipped"), 0, 7);
        string Target = Path.Combine(Folder, "Unpacked");

        using (EditorTests.CloseMessageBoxes())
        {
            // The zip entry's "lists/" folder part is dropped, so the entry ends up directly in
            // Target.
            Assert.True(HttpDownloader.DownloadHTTP(ServeOnce("/Lists.zip", Zip.ToArray()), "Lists.zip", Target, true, false));
            // The gzip flag unpacks the body into the single named file.
            Assert.True(HttpDownloader.DownloadHTTP(ServeOnce("/List.gz", Gzip.ToArray()), "List.gz", Target + ".txt", false, true));
        }
        Assert.Equal("zipped", File.ReadAllText(Path.Combine(Target, "Zipped.txt")));
        Assert.Equal("gzipped", File.ReadAllText(Target + ".txt"));
    }

    [Fact]
    public void Report_without_address_file_gives_the_reason()
    {
        // The fresh folder has no address file, so mailing stops before any network use.
        Assert.Contains("Download current email addresses", Emails.Email_Observation_Report());
    }

    [Fact]
    public void Report_is_mailed_to_each_address_with_a_BCC_to_the_user()
    {
        // The blank line is skipped, since Email_Observation_Report adds only trimmed lines that
        // are not empty.
        File.WriteAllText(Path.Combine(Folder, "EmailAddresses.txt"), "reports@example.org\n\n");
        EditorTests.Sample();
        LunarReport.Properties.Settings.Default.FTP_AnonymousPassword = "me@example.net";
        LunarReport.Properties.Settings.Default.EMailServerName = "localhost";
        // SmtpClient uses port 25 when no port is given, so the responder listens there on
        // loopback.
        TcpListener Listener = new TcpListener(IPAddress.Loopback, 25);
        Listener.Start();
        Task<string> Session = Task.Run(() => ReceiveOneMail(Listener));

        // An empty string means the message was sent.
        Assert.Equal("", Emails.Email_Observation_Report());
        Listener.Stop();
        Assert.Contains("RCPT TO:<reports@example.org>", Session.Result);
        // The BCC address reaches the server only as a recipient command, not in the headers.
        Assert.Contains("RCPT TO:<me@example.net>", Session.Result);
        Assert.Contains(LunarObservations.OccMain.Telescopes[0].ToString(), Session.Result);
    }

    /// <summary>The server's side of one SMTP session, kept as text.</summary>
    static string ReceiveOneMail(TcpListener Listener)
    {
        using (TcpClient Client = Listener.AcceptTcpClient())
        {
            StreamReader Reader = new StreamReader(Client.GetStream());
            StreamWriter Writer = new StreamWriter(Client.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
            StringBuilder Session = new StringBuilder();
            Writer.WriteLine("220 ready");
            bool InData = false;
            string Line;
            while ((Line = Reader.ReadLine()) != null)
            {
                Session.AppendLine(Line);
                if (InData)
                {
                    if (Line == ".") { InData = false; Writer.WriteLine("250 OK"); }
                }
                else if (Line.StartsWith("DATA")) { InData = true; Writer.WriteLine("354 go on"); }
                else if (Line.StartsWith("QUIT")) { Writer.WriteLine("221 bye"); break; }
                else Writer.WriteLine("250 OK");
            }
            return Session.ToString();
        }
    }
}
