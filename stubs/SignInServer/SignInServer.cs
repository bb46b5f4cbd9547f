// Stand-in for the sign-in server, which is not rebuilt here. Started as
// "mono SignInServer.exe <port> <accounts file>", it listens on localhost only and checks each
// POST /login (form fields user and password) against the accounts file, one "user password" a
// line, answering OK or the refusal; it prints one line per attempt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

static class SignInServer
{
    private const string Refusal = "用户名或密码错误";

    static void Main(string[] args)
    {
        Dictionary<string, string> accounts = new Dictionary<string, string>();
        foreach (string line in File.ReadAllLines(args[1]))
        {
            string[] account = line.Split(' ');
            if (account.Length == 2) accounts[account[0]] = account[1];
        }

        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://localhost:" + args[0] + "/");
        listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
        listener.Start();
        Console.WriteLine("listening on localhost:" + args[0]);
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            if (context.Request.HttpMethod != "POST" || context.Request.Url.AbsolutePath != "/login")
            {
                context.Response.StatusCode = 404;
                context.Response.Close();
                continue;
            }

            Dictionary<string, string> form = new Dictionary<string, string>();
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                foreach (string pair in reader.ReadToEnd().Split('&'))
                {
                    string[] field = pair.Split(new[] { '=' }, 2);
                    if (field.Length == 2) form[WebUtility.UrlDecode(field[0])] = WebUtility.UrlDecode(field[1]);
                }
            }
            string user, password, expected;
            form.TryGetValue("user", out user);
            form.TryGetValue("password", out password);
            string reply = user != null && accounts.TryGetValue(user, out expected) && expected == password ? "OK" : Refusal;
            Console.WriteLine("login " + user + ": " + reply);

            byte[] body = Encoding.UTF8.GetBytes(reply);
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
