using System;
using OpenQA.Selenium;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;
using Microsoft.Win32;
using DevComponents.DotNetBar.Controls;
using log4net;

namespace PribeLix
{
    public class Globals
    {
        public static bool debug = false;
        public static Form1 mainform = null;
        public static bool IndexerStarted = false;
        public static Account account = null;
        public static DataManager datamanager = null;
        public static bool likesenabled = false;
        public static ILog log = null;
        public static string CaptchaKey = "";
        public static string email = "";
        public static int MaxLinks = 250;
        public static int Delay = 180;


        public static bool indexer_running = false;

        public static bool stop = false;

        public static string LOCALIP = "Local IP";

        public static bool isbasic = true;

        public static string GetUserName()
        {

            RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\PribeLix\\PribeLix\\1.0.0.0", true);

            if (rk == null)
            {
                return null;
            }
            else
            {
                using (rk)
                {
                    if (rk.GetValue("user") != null)
                        return rk.GetValue("user").ToString();
                    else
                        return null;
                }
            }
        }
                

        public static void SaveConfiguration()
        {
            if (IndexerStarted == true)
            {
                MyRegistry.SetValue("IndexerStarted", "True");
            }
            else
            {
                MyRegistry.SetValue("IndexerStarted", "False");
            }
                                              
            MyRegistry.SetValue("CaptchaKey", CaptchaKey.ToString());
            MyRegistry.SetValue("email", email.ToString());
            MyRegistry.SetValue("Delay", Delay.ToString());
            MyRegistry.SetValue("MaxLinks", MaxLinks.ToString());
            if (account != null)
            {
                MyRegistry.SetValue("Account", account.account_id.ToString());
            }
        }

        public static void LoadConfiguration()
        {
            if (MyRegistry.GetValue("IndexerStarted") != null)
            {
                string ret = MyRegistry.GetValue("IndexerStarted").ToString();
                if (ret == "True")
                {                    
                    IndexerStarted = true;                    
                }
                else
                {                    
                    IndexerStarted = false;                    
                }
            }       
            if (MyRegistry.GetValue("CaptchaKey") != null)
            {
                CaptchaKey = MyRegistry.GetValue("CaptchaKey").ToString();
            }
            if (MyRegistry.GetValue("email") != null)
            {
                email = MyRegistry.GetValue("email").ToString();
            }
            if (MyRegistry.GetValue("Delay") != null)
            {                
                int set_delay = 5;
                string ret = MyRegistry.GetValue("Delay").ToString();
                int.TryParse(ret, out set_delay);                
                Delay = set_delay;
            }
            if (MyRegistry.GetValue("MaxLinks") != null)
            {
                int set_max = 20;
                string ret = MyRegistry.GetValue("MaxLinks").ToString();
                int.TryParse(ret, out set_max);
                MaxLinks = set_max;                
            }

            if (MyRegistry.GetValue("Account") != null)
            {
                int account_id = -1;
                string ret ="";
                ret = MyRegistry.GetValue("Account").ToString();
                int.TryParse(ret, out account_id);
                if (account_id != -1)
                {
                    Account acc = datamanager.GetAccount(account_id);
                    if (acc != null)
                    {                        
                        account = acc;
                    }
                }
            }
        }

        public static string http_lic = "YOUR_CHILKAT_UNLOCK_CODE";

        public static bool Register(string _email)
        {
            Chilkat.Http http = new Chilkat.Http();
            bool success = http.UnlockComponent(http_lic);
            if (success != true)
            {                
                return false;
            }

            http.FollowRedirects = true;
            http.MimicFireFox = true;
            http.CookieDir = "memory";
            http.SendCookies = true;
            http.SaveCookies = true;
            http.ReadTimeout = 20;
            http.ConnectTimeout = 20;
            string url = "https://vendor.example/pribelix/getlicense_tz.php?email=" + _email;
            string html = http.QuickGetStr(url);
            if (html == null) html = "";
            if (html.StartsWith("basic") || html.StartsWith("pro"))
            {
                email = _email;

                if (html.StartsWith("basic"))
                {
                    Globals.isbasic = true;
                }
                else if (html.StartsWith("pro"))
                {
                    Globals.isbasic = false;
                }
                if (html.Contains("likes"))
                {
                    likesenabled = true;
                }
                else
                {
                    likesenabled = false;
                }                
                if (mainform != null)
                {
                    mainform.MainFormEnableButtons();
                }
                SaveConfiguration();
                MessageBox.Show("Registered");
                                
                mainform.MainFormEnableButtons();
                return true;
            }
            else
            {
                MessageBox.Show("Unable To register");
                return false;
            }
        }

        public static bool GetLicense()
        {
            Chilkat.Http http = new Chilkat.Http();
            bool success = http.UnlockComponent(http_lic);
            if (success != true)
            {
                return false;
            }

            http.FollowRedirects = true;
            http.MimicFireFox = true;
            http.CookieDir = "memory";
            http.SendCookies = true;
            http.SaveCookies = true;
            http.ReadTimeout = 20;
            http.ConnectTimeout = 20;
            string url = "https://vendor.example/pribelix/getlicense_tz.php?email=" + email;
            string html = http.QuickGetStr(url);
            if (string.IsNullOrEmpty(html))
            {
                MessageBox.Show("Unable To Check License");
                return false;
            }
            else if (html == "blocked")
            {
                MessageBox.Show("Your Account is Blocked");
                return false;
            }
            else if (html == "notfound")
            {
                MessageBox.Show("Your Account is not found in customers database!");
                return false;
            }
            else
            {
                if (html.StartsWith("basic") || html.StartsWith("pro"))
                {
                    if (html.StartsWith("basic"))
                    {
                        Globals.isbasic = true;
                    }
                    else if (html.StartsWith("pro"))
                    {
                        Globals.isbasic = false;
                    }
                    if (html.Contains("likes"))
                    {
                        likesenabled = true;
                    }
                    else
                    {
                        likesenabled = false;
                    }                    
                    if (mainform != null)
                    {
                        mainform.MainFormEnableButtons();
                    }
                }

                return true;
            }
        }

    }
}
