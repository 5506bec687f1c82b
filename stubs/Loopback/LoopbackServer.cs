// The part the server stand-ins share: an HTTP listener on a free port of 127.0.0.1, the host pointed at it
// through GAME_HOSTS (unless that setting already names the host), and the loop that hands each request on.
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

public class LoopbackServer
{
    HttpListener listener;
    string hosts;
    readonly Action<HttpListenerContext> answer;

    public LoopbackServer(Action<HttpListenerContext> answer)
    {
        this.answer = answer;
    }

    public void Start(string host)
    {
        hosts = Environment.GetEnvironmentVariable("GAME_HOSTS");
        if (hosts != null && hosts.Split(',').Any(pair => pair.Split('=')[0].Trim() == host))
            return;
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start(listener);
        Environment.SetEnvironmentVariable("GAME_HOSTS", (string.IsNullOrEmpty(hosts) ? "" : hosts + ",") + host + "=127.0.0.1:" + port);
    }

    public void Stop()
    {
        if (listener == null)
            return;
        listener.Close();
        listener = null;
        Environment.SetEnvironmentVariable("GAME_HOSTS", hosts);
    }

    void Serve(object state)
    {
        HttpListener l = (HttpListener)state;
        while (true)
        {
            HttpListenerContext context;
            try
            {
                context = l.GetContext();
            }
            catch (Exception)
            {
                return;
            }
            answer(context);
            context.Response.Close();
        }
    }
}
