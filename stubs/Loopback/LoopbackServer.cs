// The part the server stand-ins share: an HTTP listener on a free port of 127.0.0.1, the host pointed at it
// through GAME_HOSTS (unless that setting already names the host), and the loop that hands each request on.
// A secure server gets a TLS front on another free port, with a self-signed certificate made at start
// (Certificate), whose connections are piped both ways to the listener; GAME_HOSTS then names that port.
using System;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;

public class LoopbackServer
{
    HttpListener listener;
    TcpListener front;
    string hosts;
    readonly Action<HttpListenerContext> answer;

    // The certificate of the running secure server, which the WWW stand-in trusts.
    public static X509Certificate2 Certificate { get; private set; }

    public LoopbackServer(Action<HttpListenerContext> answer)
    {
        this.answer = answer;
    }

    public void Start(string host, bool secure)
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
        int open = port;
        if (secure)
        {
            X509Certificate2 certificate = MakeCertificate(host);
            TcpListener tls = new TcpListener(IPAddress.Loopback, 0);
            tls.Start();
            open = ((IPEndPoint)tls.LocalEndpoint).Port;
            new Thread(() => Accept(tls, certificate, port)) { IsBackground = true }.Start();
            Certificate = certificate;
            front = tls;
        }
        Environment.SetEnvironmentVariable("GAME_HOSTS", (string.IsNullOrEmpty(hosts) ? "" : hosts + ",") + host + "=127.0.0.1:" + open);
    }

    public void Stop()
    {
        if (listener == null)
            return;
        if (front != null)
        {
            front.Stop();
            front = null;
            Certificate = null;
        }
        listener.Close();
        listener = null;
        Environment.SetEnvironmentVariable("GAME_HOSTS", hosts);
    }

    // ECDSA P-256 (an RSA key would take a quarter second to make, at every start), CN=host, valid a day.
    static X509Certificate2 MakeCertificate(string host)
    {
        using (ECDsa key = ECDsa.Create(ECCurve.NamedCurves.nistP256))
        {
            CertificateRequest request = new CertificateRequest("CN=" + host, key, HashAlgorithmName.SHA256);
            return request.CreateSelfSigned(DateTimeOffset.UtcNow.AddMinutes(-5), DateTimeOffset.UtcNow.AddDays(1));
        }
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

    static void Accept(TcpListener l, X509Certificate2 certificate, int to)
    {
        while (true)
        {
            TcpClient client;
            try
            {
                client = l.AcceptTcpClient();
            }
            catch (Exception)
            {
                return;
            }
            new Thread(() => Relay(client, certificate, to)) { IsBackground = true }.Start();
        }
    }

    // One TLS connection, piped both ways to the plain listener until either side closes.
    static void Relay(TcpClient client, X509Certificate2 certificate, int to)
    {
        try
        {
            using (client)
            using (SslStream tls = new SslStream(client.GetStream()))
            using (TcpClient plain = new TcpClient())
            {
                tls.AuthenticateAsServer(certificate);
                plain.Connect(IPAddress.Loopback, to);
                NetworkStream inner = plain.GetStream();
                Task.WaitAny(tls.CopyToAsync(inner), inner.CopyToAsync(tls));
            }
        }
        catch (Exception)
        {
        }
    }
}
