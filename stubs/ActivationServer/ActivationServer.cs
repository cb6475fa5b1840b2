// Stand-in for the app activation (licence) server: an HTTP listener on 127.0.0.1 that refuses every request.
using System;
using System.IO;
using System.Net;
using System.Text;

public static class ActivationServer
{
    public static HttpListener Start(int port)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        listener.BeginGetContext(OnRequest, listener);
        return listener;
    }

    static void OnRequest(IAsyncResult result)
    {
        HttpListener listener = (HttpListener)result.AsyncState;
        HttpListenerContext context;
        try { context = listener.EndGetContext(result); } catch (Exception) { return; }
        listener.BeginGetContext(OnRequest, listener);
        string form = new StreamReader(context.Request.InputStream).ReadToEnd();
        Console.WriteLine("activation request refused: " + form);
        byte[] body = Encoding.UTF8.GetBytes("activate fail: " + form + " is not licensed");
        context.Response.OutputStream.Write(body, 0, body.Length);
        context.Response.Close();
    }

    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
        Start(port);
        Console.WriteLine("activation server stand-in on http://127.0.0.1:" + port + "/ (refuses every request)");
        System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
    }
}
