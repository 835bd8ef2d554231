// Stand-in for the programs of the application-server bundle and the installers, which don't run here.
// It acts by the name of the file it is started from:
//  httpd        (apache/bin/httpd.exe): Apache; serves htdocs on the "Listen" port of apache/conf/httpd.conf, read as
//               Apache reads it: a directive a line, so a line whose first non-blank character is # (a comment) holds none
//  snodeserver  (htdocs/snodeserver/snodeserver.exe): the node server; serves htdocs on 25320
//  any other    (updater.exe, the three installers): records that it ran, its arguments as one line in <its file>.log
// The program finds servers by process name, and Mono names a process after its binary, so a server starts
// again under a copy of the Mono binary named after it (apache/bin/httpd, htdocs/snodeserver/snodeserver).
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;

static class StandIn
{
    static void Main(string[] args)
    {
        string self = Assembly.GetEntryAssembly().Location;
        string dir = Path.GetDirectoryName(self);
        string name = Path.GetFileNameWithoutExtension(self);
        if (name != "httpd" && name != "snodeserver")
        {
            File.AppendAllText(self + ".log", string.Join(" ", args) + Environment.NewLine);
            return;
        }
        if (args.Length == 0)
        {
            string host = Path.Combine(dir, name);
            if (!File.Exists(host)) File.Copy("/proc/self/exe", host);
            Process.Start(new ProcessStartInfo(host, "\"" + self + "\" serve") { UseShellExecute = false });
            return;
        }
        if (name == "httpd")
        {
            string port = null;
            foreach (string line in File.ReadLines(Path.Combine(dir, "..", "conf", "httpd.conf")))
            {
                Match listen = Regex.Match(line, @"^\s*Listen\s+(\d+)\s*$");
                if (listen.Success) port = listen.Groups[1].Value;
            }
            Serve(Path.Combine(dir, "..", "..", "htdocs"), port);
        }
        else
        {
            Serve(Path.Combine(dir, ".."), "25320");
        }
    }

    static void Serve(string root, string port)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://*:" + port + "/");
        listener.Start();
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            string path = Path.Combine(root, Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/'));
            if (Directory.Exists(path)) path = Path.Combine(path, "index.html");
            bool found = File.Exists(path);
            byte[] body = found ? File.ReadAllBytes(path) : new byte[0];
            context.Response.StatusCode = found ? 200 : 404;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
