// Stand-in for the download server the main program (SynoNex) fetches the setup wizard from when
// AldeNex.exe is not beside it. A plain local HTTP file server: it answers GET /name with the
// file of that name from one folder, and 404 for anything else.
//   mono WizardServer.exe [folder] [prefix]
// folder: where the files are (default: the current folder; the build puts AldeNex.exe in
// SynoNex/bin/Release and AldeNex/bin/Release);
// prefix: what to listen on (default http://localhost:8089/). Point SynoNex's setting at it:
//   SETUP_WIZARD_ADDRESS=http://localhost:8089/AldeNex.exe
using System;
using System.IO;
using System.Net;

namespace WizardServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : Directory.GetCurrentDirectory();
            string prefix = args.Length > 1 ? args[1] : "http://localhost:8089/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Serving " + folder + " at " + prefix);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string name = Path.GetFileName(Uri.UnescapeDataString(context.Request.Url.AbsolutePath));
                string path = Path.Combine(folder, name);
                if (context.Request.HttpMethod == "GET" && name != "" && File.Exists(path))
                {
                    byte[] data = File.ReadAllBytes(path);
                    context.Response.ContentType = "application/octet-stream";
                    context.Response.ContentLength64 = data.Length;
                    context.Response.OutputStream.Write(data, 0, data.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
                Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + context.Response.StatusCode);
            }
        }
    }
}
