// Stands in for the LINE Messaging API push endpoint (POST /v2/bot/message/push) that CarService.C's
// Utility/Network.cs posts to. It listens on http://127.0.0.1:<port>/ only, takes a push only with
// "Authorization: Bearer <token>" for one of the tokens it was given and a JSON body
// {"to": "<user id>", "messages": [{"type": "text", "text": "..."}, ...]}, and appends each message
// to the record file as one JSON line {"time", "token", "to", "text"}. It answers 200 {} as the real
// service does, 401 for a wrong token, 400 for a wrong body, 404 for any other path.
// Start it by hand (Ctrl+C ends it):
//   csharp -r:bin/stubs.dll -r:bin/Newtonsoft.Json.dll -e 'new Stubs.LineServer(8765, "line-messages.txt", "TOKEN").Start(); System.Threading.Thread.Sleep(-1);'
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Stubs
{
    public class LineServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string recordFile;
        private readonly string[] tokens;

        public LineServer(int port, string recordFile, params string[] tokens)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            this.recordFile = recordFile;
            this.tokens = tokens;
            Url = "http://127.0.0.1:" + port + "/v2/bot/message/push";
        }

        // The address to give the program's LINE push setting.
        public string Url { get; }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }   // stopped
                    Answer(context);
                }
            }) { IsBackground = true }.Start();
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            int status = 200;
            string message = null;
            string auth = request.Headers["Authorization"] ?? "";
            string token = auth.StartsWith("Bearer ") ? auth.Substring(7) : "";
            if (request.HttpMethod != "POST" || request.Url.AbsolutePath != "/v2/bot/message/push")
            {
                status = 404;
                message = "Not found";
            }
            else if (!tokens.Contains(token))
            {
                status = 401;
                message = "Authentication failed. Confirm that the access token in the authorization header is valid.";
            }
            else
            {
                string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                JObject push = null;
                try { push = JObject.Parse(body); }
                catch (JsonException) { }
                JArray messages = push?["messages"] as JArray;
                if (push == null || string.IsNullOrEmpty((string)push["to"]) || messages == null || messages.Count == 0 || messages.Count > 5
                    || messages.Any(m => (string)m["type"] != "text" || string.IsNullOrEmpty((string)m["text"])))
                {
                    status = 400;
                    message = "The request body has 1 error(s)";
                }
                else
                {
                    File.AppendAllLines(recordFile, messages.Select(m => JsonConvert.SerializeObject(new
                    {
                        time = DateTime.Now.ToString("s"),
                        token,
                        to = (string)push["to"],
                        text = (string)m["text"]
                    })));
                }
            }
            byte[] answer = Encoding.UTF8.GetBytes(message == null ? "{}" : JsonConvert.SerializeObject(new { message }));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(answer, 0, answer.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
