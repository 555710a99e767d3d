/*
 * Stand-in for the blob service of a cloud storage account, which is not in the tree. It listens at
 * the address of the setting BlobStorageEndpoint and takes the block-blob uploads of
 * WindowsAzure.Storage: a whole blob in one PUT, or its blocks (PUT ?comp=block) and then their list
 * (PUT ?comp=blocklist). Each blob becomes the file <folder>/<container>/<blob name>; a container is
 * a folder, made on its first blob. Blocks wait in memory until their list commits them. It checks
 * no signature, and answers any other request 400.
 *     mono BlobStorage.exe http://127.0.0.1:47812/ <folder>
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Linq;

namespace BlobStorage
{
    public class BlobStorageServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _basePath;
        private readonly string _folder;
        private readonly ConcurrentDictionary<string, byte[]> _blocks = new ConcurrentDictionary<string, byte[]>();

        public BlobStorageServer(string url, string folder)
        {
            _basePath = new Uri(url).AbsolutePath;
            _folder = folder;
            _listener.Prefixes.Add(url);
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                response.StatusCode = Store(context.Request) ? 201 : 400;
                response.Headers["ETag"] = "\"0x" + DateTime.UtcNow.Ticks.ToString("X") + "\"";
                response.Headers["Last-Modified"] = DateTime.UtcNow.ToString("R");
                response.Headers["x-ms-request-id"] = Guid.NewGuid().ToString();
                response.Headers["x-ms-version"] = context.Request.Headers["x-ms-version"];
            }
            catch (Exception)
            {
                response.StatusCode = 500;
            }
            response.Close();
        }

        /// <summary>
        /// Takes one upload request; false when it is not one.
        /// </summary>
        private bool Store(HttpListenerRequest request)
        {
            var name = Uri.UnescapeDataString(request.Url.AbsolutePath.Substring(_basePath.Length)).TrimStart('/');
            if (request.HttpMethod != "PUT" || name.IndexOf('/') <= 0)
            {
                return false;
            }

            var body = new MemoryStream();
            request.InputStream.CopyTo(body);
            switch (request.QueryString["comp"])
            {
                case null:
                    if (request.Headers["x-ms-blob-type"] != "BlockBlob") return false;
                    Write(name, body.ToArray());
                    return true;
                case "block":
                    _blocks[name + "\n" + request.QueryString["blockid"]] = body.ToArray();
                    return true;
                case "blocklist":
                    body.Position = 0;
                    var ids = XDocument.Load(body).Root.Elements().Select(e => name + "\n" + e.Value).ToList();
                    if (!ids.All(_blocks.ContainsKey)) return false;
                    Write(name, ids.SelectMany(id => _blocks[id]).ToArray());
                    byte[] block;
                    foreach (var id in ids) _blocks.TryRemove(id, out block);
                    return true;
                default:
                    return false;
            }
        }

        private void Write(string name, byte[] content)
        {
            var file = Path.Combine(_folder, name.Replace('/', Path.DirectorySeparatorChar));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, content);
        }

        public static void Main(string[] args)
        {
            using (new BlobStorageServer(args[0], args[1]))
            {
                Console.WriteLine("Blob storage at " + args[0] + " into " + args[1] + "; Ctrl+C stops.");
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
        }
    }
}
