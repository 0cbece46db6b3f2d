namespace PribeLix
{
    /// <summary>
    /// An HTTP client set up as Globals.Register sets up its own: redirects followed, Firefox
    /// mimicked, cookies kept in memory and 20 second timeouts.
    /// </summary>
    public class MyHTTP
    {
        public Chilkat.Http http = new Chilkat.Http();

        public MyHTTP()
        {
            http.FollowRedirects = true;
            http.MimicFireFox = true;
            http.CookieDir = "memory";
            http.SendCookies = true;
            http.SaveCookies = true;
            http.ReadTimeout = 20;
            http.ConnectTimeout = 20;
        }
    }
}
