// Stand-in for the patch server, which can't be had here. It serves one folder on a prefix on this machine:
//   GET /api/index.php?type=config  the folder's config.json (the JSON of ServerControl.ApplicationConfig)
//   GET /downloads/<name>           the folder's file of that name, 404 if it has none
// Usage: UpdateServer.exe PREFIX FOLDER (for example http://127.0.0.1:8765/ run/server); it serves until it is stopped.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace UpdateServer
{
    public class PatchServer
    {
        readonly HttpListener listener = new HttpListener();
        readonly string folder;

        public PatchServer(string prefix, string folder)
        {
            this.folder = Path.GetFullPath(folder);
            listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                Answer(context.Request, context.Response);
            }
        }

        void Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            string path = request.Url.AbsolutePath, file = null;
            if (path == "/api/index.php" && request.QueryString["type"] == "config")
            {
                file = Path.Combine(folder, "config.json");
                response.ContentType = "application/json";
            }
            else if (path.StartsWith("/downloads/"))
            {
                file = Path.Combine(folder, Path.GetFileName(Uri.UnescapeDataString(path)));
                response.ContentType = "application/octet-stream";
            }
            try
            {
                if (file == null || !File.Exists(file))
                    response.StatusCode = 404;
                else
                {
                    byte[] body = File.ReadAllBytes(file);
                    response.ContentLength64 = body.Length;
                    response.OutputStream.Write(body, 0, body.Length);
                }
                response.Close();
            }
            catch (Exception) { response.Abort(); }
        }

        static void Main(string[] args)
        {
            var server = new PatchServer(args[0], args[1]);
            server.Start();
            Console.WriteLine("Serving " + server.folder + " on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
