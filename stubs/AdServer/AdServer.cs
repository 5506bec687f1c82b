// Stand-in for the cross-promotion ad-list server (AdsWL.getAds): a small HTTP server on 127.0.0.1. A POST is
// answered with {rc, msg, data}, data being the ad list of ads.xml beside it; a GET of an image it lists
// (by file name, e.g. /lansaTor/img/gunshoot.png) is answered with that image file.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;

public static class AdServer
{
    static readonly LoopbackServer server = new LoopbackServer(Answer);

    static string Folder
    {
        get { return Path.Combine(AppContext.BaseDirectory, "AdServer"); }
    }

    // Starts the server and points the host at it through GAME_HOSTS, unless that setting already names the host.
    public static void Start(string host)
    {
        server.Start(host, false);
    }

    public static void Stop()
    {
        server.Stop();
    }

    static void Answer(HttpListenerContext context)
    {
        byte[] bytes;
        if (context.Request.HttpMethod == "POST")
        {
            new StreamReader(context.Request.InputStream).ReadToEnd();
            bytes = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(new { rc = 0, msg = "ok", data = File.ReadAllText(Path.Combine(Folder, "ads.xml")) }));
        }
        else
        {
            string file = Path.Combine(Folder, Path.GetFileName(context.Request.Url.AbsolutePath));
            bytes = file.EndsWith(".png") && File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
            if (bytes.Length == 0)
                context.Response.StatusCode = 404;
        }
        context.Response.ContentLength64 = bytes.Length;
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
    }
}
