// Engine stand-in: Unity's WWW, a real HTTP or HTTPS request (GET, or POST with a body), finished when constructed.
// The setting GAME_HOSTS ("host=127.0.0.1:port,...") points named hosts at this machine, keeping the request's
// scheme; besides normally valid certificates only the loopback game server's self-signed one is trusted.
using System;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient(new HttpClientHandler { ServerCertificateCustomValidationCallback = Trusted })
        {
            Timeout = TimeSpan.FromSeconds(5)
        };

        public string error;
        public byte[] bytes = new byte[0];
        public bool isDone = true;

        public WWW(string url) : this(url, null)
        {
        }

        public WWW(string url, byte[] postData)
        {
            try
            {
                HttpRequestMessage request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, Redirect(url));
                if (postData != null)
                    request.Content = new ByteArrayContent(postData);
                HttpResponseMessage response = client.Send(request);
                bytes = response.Content.ReadAsByteArrayAsync().Result;
                if (!response.IsSuccessStatusCode)
                    error = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e)
            {
                error = e.GetBaseException().Message;
            }
        }

        // A normally valid certificate, or the one the loopback game server made at start.
        static bool Trusted(HttpRequestMessage message, X509Certificate2 certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None || certificate != null && LoopbackServer.Certificate != null
                && certificate.GetCertHashString(HashAlgorithmName.SHA256) == LoopbackServer.Certificate.GetCertHashString(HashAlgorithmName.SHA256);
        }

        static string Redirect(string url)
        {
            UriBuilder b = new UriBuilder(url);
            foreach (string pair in (Environment.GetEnvironmentVariable("GAME_HOSTS") ?? "").Split(','))
            {
                string[] p = pair.Split('=');
                if (p.Length == 2 && p[0].Trim() == b.Host)
                {
                    Uri to = new Uri("http://" + p[1].Trim());
                    b.Host = to.Host;
                    b.Port = to.Port;
                }
            }
            return b.Uri.ToString();
        }

        public string text
        {
            get { return System.Text.Encoding.UTF8.GetString(bytes); }
        }

        public Texture2D texture
        {
            get
            {
                Texture2D t = new Texture2D(2, 2);
                t.LoadImage(bytes);
                return t;
            }
        }

        public void Dispose()
        {
        }
    }
}
