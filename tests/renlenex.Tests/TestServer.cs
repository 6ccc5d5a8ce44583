/*
 * Provides test helpers: an HTTP server on a free loopback port whose background thread passes
 * each request to a caller-supplied handler on the thread pool, static helpers to read a request
 * body and write a reply, and a thread-safe IProgress collector. An exception from the handler
 * becomes status 500, and every response is closed after the handler returns.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace renlenex.Tests
{
    /// <summary>An HttpListener on 127.0.0.1 that answers every request with the given handler.</summary>
    sealed class TestServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Action<HttpListenerContext> handle;

        public string Url { get; }
        public string Address { get; }

        public TestServer(Action<HttpListenerContext> handle)
        {
            this.handle = handle;
            Address = "127.0.0.1:" + FreePort();
            Url = "http://" + Address;
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The port is freed again before returning, so it stays free only until another socket
        /// takes it.
        /// </summary>
        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once the listener is closed by Dispose, and that ends the loop
                // thread.
                try { context = listener.GetContext(); } catch { return; }
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    // Each request gets its own work item, so a slow handler does not hold up the
                    // accept loop.
                    try { handle(context); }
                    catch { context.Response.StatusCode = 500; }
                    context.Response.Close();
                });
            }
        }

        public static void Reply(HttpListenerContext context, int status, byte[] body)
        {
            context.Response.StatusCode = status;
            // The length is set before writing, because HttpListener sends the headers with the
            // first write.
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }

        public static void Reply(HttpListenerContext context, int status, string body)
        {
            Reply(context, status, Encoding.UTF8.GetBytes(body));
        }

        public static byte[] ReadBody(HttpListenerRequest request)
        {
            var memory = new MemoryStream();
            request.InputStream.CopyTo(memory);
            return memory.ToArray();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}

namespace renlenex.Tests
{
    /// <summary>An IProgress that keeps every report at once, on the reporting thread.</summary>
    sealed class Collect<T> : System.IProgress<T>
    {
        public readonly System.Collections.Generic.List<T> Items = new System.Collections.Generic.List<T>();

        public void Report(T value)
        {
            // The lock lets reports arrive from several threads at once without corrupting the
            // list.
            lock (Items) Items.Add(value);
        }
    }
}
