/*
 * Defines the plain data objects passed between the forms and DataManager: an account with its
 * login, proxy and cookie text, an indexed URL, and a keyword tag. DataManager copies these to and
 * from its typed rows field by field, so a field added here also needs those mappings. Url and Tag
 * can also be read back from JSON files, and each file is deleted once read.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Data.SQLite;
using PribeLixJson;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;



namespace PribeLix
{
    /// <summary>
    /// Name, cookies, message and quantity have defaults so a new object can go straight to
    /// AddAccount; email, password, proxy and lastdate have none.
    /// </summary>
    [Serializable]
    public class Account
    {
        public long account_id=0;
         public string email;
         public string password;
        string _proxy;
         public string name="";
         public int isactive = -1;
         public string cookies = "";
         public int quantity = 0;
         /// <summary>
         /// The proxy string is read as colon-separated parts, either ip:port or
         /// ip:port:user:password. Splitting always yields at least one part, so this returns the
         /// text before the first colon, or the whole string when there is no colon.
         /// </summary>
         public string ProxyIP
         {
             get
             {
                 string[] arr = proxy.Split(new char[] { ':' });
                 if (arr.Length != 0)
                     return arr[0];
                 return "";
             }
         }
         public string ProxyPORT
         {
             get
             {
                 string[] arr = proxy.Split(new char[] { ':' });
                 if (arr.Length > 1)
                     return arr[1];
                 return "";
             }
         }
         /// <summary>
         /// User and password are returned only for the four-part form; ip:port and any other part
         /// count give empty strings.
         /// </summary>
         public string ProxyUSER
         {
             get
             {
                 string[] arr = proxy.Split(new char[] { ':' });
                 if (arr.Length == 4)
                     return arr[2];
                 return "";
             }
         }
         public string ProxyPASSWORD
         {
             get
             {
                 string[] arr = proxy.Split(new char[] { ':' });
                 if (arr.Length == 4)
                     return arr[3];
                 return "";
             }
         }
        /// <summary>
        /// Matches an IPv4-style address followed by a port anywhere in the text; the pattern is
        /// not anchored, so extra text around a match is kept.
        /// </summary>
        private Regex prg=new Regex(@"(\d{1,3}\.){3}\d{1,3}:(\d+)",RegexOptions.Compiled|RegexOptions.Singleline|RegexOptions.CultureInvariant);
         /// <summary>
         /// The setter keeps Globals.LOCALIP as it is, keeps any value containing an ip:port match
         /// unchanged, and stores an empty string otherwise; for example "proxyhost:8080" is
         /// cleared.
         /// </summary>
         public string proxy
         {
             get { return _proxy; }
             set {
                 if (value == Globals.LOCALIP)
                     _proxy = value;
                 else
                 {
                     Match m = prg.Match(value);
                     if (!string.IsNullOrEmpty(m.Value))
                         _proxy = value;
                     else _proxy = "";
                 }
             
             }
         }
        public string recoveryemail = "";
         public DateTime lastdate;
         public string message = "";

         /// <summary>
         /// The account's name is what list and combo controls display for it.
         /// </summary>
         public override string ToString()
         {
             return this.name;
         }
    }

   
    [Serializable, Obfuscation(Feature = "renaming", Exclude = true)]
    public class Url
    {
        public long url_id;
        public string url;
        public string blogname;
        public long tag_id;
        public DateTime dateindexed;
        public long account_id;



        /// <summary>
        /// Writes the URL as UTF-8 JSON into the proc folder under the PribeLix data folder.
        /// file_name is a bare name joined to that folder, while DeSerialize expects a full path.
        /// </summary>
        public static void Serialize(string file_name, Url pr)
        {
            using (Stream stream = File.Create(Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\PribeLix" + @"\proc\" + file_name))
            {
                byte[] data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(pr));
                stream.Write(data, 0, data.Length);
                stream.Close();
            }
        }

        /// <summary>
        /// Reads one JSON file and deletes it, so each file is consumed once. Any failure to open
        /// or parse returns null, and a failed delete is ignored, which leaves the file to be read
        /// again.
        /// </summary>
        public static Url DeSerialize(string file_name)
        {
            Url res = null;
            try
            {
                using (FileStream stream = new FileStream(file_name, FileMode.Open, FileAccess.Read))
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    res = JsonConvert.DeserializeObject<Url>(reader.ReadToEnd());
                }
                try
                {
                    File.Delete(file_name);
                }
                catch { }

            }
            catch { }
            return res;
        }
    }
    [Serializable, Obfuscation(Feature = "renaming", Exclude = true)]
    public class Tag
    {
        public long id;
        public string name;
        public DateTime nextrun;
        /// <summary>
        /// New tags default to active 1 and quantity 0; nextrun has no default and is stored as
        /// given by AddTag.
        /// </summary>
        public long active = 1;
        public long account_id;
        public long quantity = 0;
        static public void Serialize(string file_name,Tag pr)
        {
            using (Stream stream = File.Create(Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData)+@"\PribeLix"+@"\proc\" +file_name))
            {
                byte[] data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(pr));
                stream.Write(data, 0, data.Length);
                stream.Close();
            }
        }

        /// <summary>
        /// The same one-shot read as Url.DeSerialize: parse, delete, and return null on any
        /// failure.
        /// </summary>
        static public Tag DeSerialize(string file_name)
        {
            Tag res = null;
            try
            {
                using (FileStream stream = new FileStream(file_name, FileMode.Open, FileAccess.Read))
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    res = JsonConvert.DeserializeObject<Tag>(reader.ReadToEnd());
                }
                try
                {
                    File.Delete(file_name);
                }
                catch { }

            }
            catch { }
            return res;
        }

    }
}
