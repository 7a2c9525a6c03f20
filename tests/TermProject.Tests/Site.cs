using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace TermProject.Tests
{
    /// <summary>
    /// A visitor of the site started by scripts/start.sh: one cookie jar (the session) a client.
    /// </summary>
    public static class Site
    {
        public static readonly Uri Base = new Uri(Environment.GetEnvironmentVariable("TP_BASE") ?? "http://127.0.0.1:8080/");

        public static HttpClient Visitor()
        {
            var handler = new HttpClientHandler { CookieContainer = new CookieContainer() };
            return new HttpClient(handler) { BaseAddress = Base, Timeout = TimeSpan.FromMinutes(5) };
        }

        /// <summary>A visitor signed in at Home/Login (the hotel and the ice-cream shop share it).</summary>
        public static HttpClient SignIn(string email, string password)
        {
            var c = Visitor();
            c.Post("/Home/Login", "Email", email, "Password", password);
            return c;
        }

        public static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        public static string Page(this HttpClient c, string url)
        {
            var r = c.GetAsync(url).Result;
            return r.StatusCode + " " + r.RequestMessage.RequestUri.AbsolutePath + "\n" + r.Content.ReadAsStringAsync().Result;
        }

        /// <summary>The anti-forgery token of the form on that page.</summary>
        public static string Token(this HttpClient c, string url)
        {
            return Regex.Match(c.Page(url), "__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)").Groups[1].Value;
        }

        /// <summary>Posts fields f (name, value...) and a file of that name.</summary>
        public static string Upload(this HttpClient v, string url, string file, params string[] f)
        {
            var m = new MultipartFormDataContent { { new ByteArrayContent(new byte[] { 5 }), "file", file } };
            for (int i = 0; i < f.Length; i += 2) m.Add(new StringContent(f[i + 1]), f[i]);
            var r = v.PostAsync(url, m).Result;
            return r.StatusCode + " " + r.RequestMessage.RequestUri.AbsolutePath + "\n" + r.Content.ReadAsStringAsync().Result;
        }

        /// <summary>Posts a form (name, value, name, value...); a value of type byte[] goes as a file.</summary>
        public static string Post(this HttpClient c, string url, params object[] fields)
        {
            HttpContent content;
            if (fields.OfType<byte[]>().Any())
            {
                var multi = new MultipartFormDataContent();
                for (int i = 0; i < fields.Length; i += 2)
                {
                    if (fields[i + 1] is byte[] bytes)
                        multi.Add(new ByteArrayContent(bytes), (string)fields[i], Unique("f") + ".jpg");
                    else
                        multi.Add(new StringContent(fields[i + 1].ToString()), (string)fields[i]);
                }
                content = multi;
            }
            else
            {
                var pairs = new List<KeyValuePair<string, string>>();
                for (int i = 0; i < fields.Length; i += 2)
                    pairs.Add(new KeyValuePair<string, string>((string)fields[i], fields[i + 1].ToString()));
                content = new FormUrlEncodedContent(pairs);
            }
            var r = c.PostAsync(url, content).Result;
            return r.StatusCode + " " + r.RequestMessage.RequestUri.AbsolutePath + "\n" + r.Content.ReadAsStringAsync().Result;
        }
    }
}
