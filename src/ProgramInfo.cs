/*
 * Returns the Guid attribute value of the entry assembly, or an empty string when it has none.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace PribeLix
{
    public static class ProgramInfo
    {
        public static string AssemblyGuid
        {
            get
            {
                object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(GuidAttribute), false);
                if (attributes.Length == 0)
                {
                    return String.Empty;
                }
                return ((GuidAttribute)attributes[0]).Value;
            }
        }
    }

}
