/*
 * Stand-in for the Chilkat HTTP component, which is not to be had here. QuickGetStr does a real
 * HTTP GET with the timeout, redirect and cookie settings and returns the body, or null when the
 * request fails. It grants no licence: UnlockComponent always returns false. When the environment
 * variable PRIBELIX_HTTP_BASE holds a base address on this machine (such as
 * http://127.0.0.1:8089), every request goes there instead, keeping its path and query, with the
 * host it was meant for in the X-Original-Host header.
 */
using System;
using System.IO;
using System.Net;

namespace Chilkat
{
    public class Http
    {
        private readonly CookieContainer cookies = new CookieContainer();

        public bool FollowRedirects { get; set; } = true;
        public bool MimicFireFox { get; set; }
        public string CookieDir { get; set; }
        public bool SendCookies { get; set; }
        public bool SaveCookies { get; set; }
        public int ReadTimeout { get; set; } = 20;
        public int ConnectTimeout { get; set; } = 20;

        public bool UnlockComponent(string unlockCode)
        {
            return false;
        }

        public string QuickGetStr(string url)
        {
            try
            {
                Uri target = new Uri(url);
                string redirect = Environment.GetEnvironmentVariable("PRIBELIX_HTTP_BASE");
                Uri address = string.IsNullOrEmpty(redirect) ? target : new Uri(new Uri(redirect), target.PathAndQuery);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(address);
                if (address != target)
                    request.Headers["X-Original-Host"] = target.Host;
                request.AllowAutoRedirect = FollowRedirects;
                request.Timeout = ConnectTimeout * 1000;
                request.ReadWriteTimeout = ReadTimeout * 1000;
                if (MimicFireFox)
                    request.UserAgent = "Mozilla/5.0 (Windows NT 10.0; Win64; x64; rv:115.0) Gecko/20100101 Firefox/115.0";
                if (SendCookies || SaveCookies)
                    request.CookieContainer = cookies;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    return reader.ReadToEnd();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
