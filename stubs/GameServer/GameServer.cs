// Stand-in for the game server (GameManagerInterface: loginByDevNo, exchangeGood_NS): a small HTTPS server
// on 127.0.0.1 answering from its own data. A device keeps one player record, and each redeem code of
// codes.txt grants its good once; both are kept in the data folder (players.txt, redeemed.txt).
// It answers over TLS only, with a self-signed certificate made at start (LoopbackServer.Certificate).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;

public static class GameServer
{
    static readonly LoopbackServer server = new LoopbackServer(Answer);

    // Starts the server and points the host at it through GAME_HOSTS, unless that setting already names the host.
    public static void Start(string host)
    {
        server.Start(host, true);
    }

    public static void Stop()
    {
        server.Stop();
    }

    static void Answer(HttpListenerContext context)
    {
        JsonElement request = JsonDocument.Parse(new StreamReader(context.Request.InputStream).ReadToEnd()).RootElement;
        string reply = null;
        if (context.Request.QueryString["func"] == "loginByDevNo")
            reply = Login(request);
        else if (context.Request.QueryString["func"] == "exchangeGood_NS")
            reply = Exchange(request.GetProperty("code").GetString());
        if (reply == null)
            context.Response.StatusCode = 404;
        byte[] bytes = Encoding.UTF8.GetBytes(reply ?? "");
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
    }

    static string DataFile(string name)
    {
        return Path.Combine(UnityEngine.Application.dataFolder, name);
    }

    static string[] Lines(string file)
    {
        return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
    }

    // players.txt: devn, id, name, head, data a line (tab-separated). A new device gets the next id and
    // keeps the name, head and data of its first login.
    static string Login(JsonElement request)
    {
        string devn = request.GetProperty("devn").GetString();
        string[] players = Lines(DataFile("players.txt"));
        string[] player = players.Select(line => line.Split('\t')).FirstOrDefault(p => p[0] == devn);
        if (player == null)
        {
            bool data;
            player = new string[] { devn, "" + (players.Length + 1), request.GetProperty("name").GetString(),
                request.GetProperty("himg").GetString(), "" + (bool.TryParse(request.GetProperty("data").GetString(), out data) && data) };
            File.AppendAllText(DataFile("players.txt"), string.Join("\t", player) + "\n");
        }
        return Reply(0, "ok", new { sesn = Guid.NewGuid().ToString("N"), id = player[1], name = player[2], himg = player[3], data = player[4].ToLower() });
    }

    // codes.txt beside the server: CODE good_id a line. A code grants its good once; used codes go to redeemed.txt.
    static string Exchange(string code)
    {
        string[] good = Lines(Path.Combine(AppContext.BaseDirectory, "GameServer", "codes.txt"))
            .Where(line => !line.StartsWith("#")).Select(line => line.Split(' ')).FirstOrDefault(c => c[0] == code);
        if (good == null || Lines(DataFile("redeemed.txt")).Contains(code))
            return Reply(1, "invalid code", new { });
        File.AppendAllText(DataFile("redeemed.txt"), code + "\n");
        return Reply(0, "ok", new { good_id = good[1] });
    }

    static string Reply(int rc, string msg, object data)
    {
        return JsonSerializer.Serialize(new { rc, msg, data });
    }
}
