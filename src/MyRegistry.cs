/*
 * Reads and writes named values under one fixed key in the current user's registry hive, creating
 * the key when it is missing.
 */
using System;

namespace PribeLix
{
    public class MyRegistry
    {
        private static string rkey = "Software\\PribeLix\\PribeLix\\1.0.0.0";

        public static void SetValue(string param, object value)
        {
            Microsoft.Win32.RegistryKey reg;

            reg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(rkey, true);
            if (reg == null)
            {
                reg = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(rkey); // create if doesnt exist.
            }

            // Any registry error here propagates to the caller.
            reg.SetValue(param, value);
            reg.Close();
        }

        public static object GetValue(string param)
        {
            Microsoft.Win32.RegistryKey reg;
            try
            {
                reg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(rkey, true);
                if (reg == null)
                {
                    reg = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(rkey); // create if doesnt exist.
                }

                // Returns null when the name is absent; any exception is swallowed and also gives
                // null.
                object value = reg.GetValue(param);
                reg.Close();
                return value;
            }
            catch (Exception)
            {
            }
            return null;
        }

    }
}
