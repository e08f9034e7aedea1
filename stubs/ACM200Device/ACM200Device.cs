// Stands in for the ACM200 controller, so that the project's code can run here: HTTP on
// 127.0.0.1 port 80 prints each submitted command and answers the state file, and TCP on port 23
// (the guest-mode link) prints what arrives and sends it back, as the serial device behind the
// controller would. Ports 80 and 23 need root.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public static class ACM200Device
{
    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "state.json"), Console.WriteLine);
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>
    /// Serves in the background until the process ends. The state file is read again on each
    /// request, so an edit shows at the next poll.
    /// </summary>
    public static void Start(string statePath, Action<string> print)
    {
        var http = new HttpListener();
        http.Prefixes.Add("http://127.0.0.1:80/");
        http.Start();
        var guest = new TcpListener(IPAddress.Loopback, 23);
        guest.Start();
        Background(() =>
        {
            while (true)
            {
                try
                {
                    Answer(http.GetContext(), statePath, print);
                }
                catch (HttpListenerException)
                {
                    // The client gave up before the answer.
                }
            }
        });
        Background(() =>
        {
            while (true)
            {
                var client = guest.AcceptTcpClient();
                Background(() => Echo(client, print));
            }
        });
    }

    private static void Background(ThreadStart work)
    {
        new Thread(work) { IsBackground = true }.Start();
    }

    private static void Answer(HttpListenerContext context, string statePath, Action<string> print)
    {
        var request = context.Request;
        string body = "";
        if (request.Url.AbsolutePath == "/cgi-bin/submit")
            print("CMD: " + request.QueryString["cmd"]);
        else if (request.Url.AbsolutePath == "/cgi-bin/getjson.cgi" && request.QueryString["json"] == "mxsta")
            body = File.ReadAllText(statePath);
        else
            context.Response.StatusCode = 404;
        var bytes = Encoding.UTF8.GetBytes(body);
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        context.Response.Close();
    }

    private static void Echo(TcpClient client, Action<string> print)
    {
        var buffer = new byte[256];
        try
        {
            using (client)
            {
                var stream = client.GetStream();
                int length;
                while ((length = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    print("RS232: " + Encoding.ASCII.GetString(buffer, 0, length));
                    stream.Write(buffer, 0, length);
                }
            }
        }
        catch (IOException)
        {
        }
    }
}
