// Stand-in for the PUSQL import library: it runs no SQL and works only through what the add-in hands it.
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace PUSQL
{
    public static class G
    {
        public static bool IsExcel2010;
        public static object PPConn;
        public static Action ReconnectPP;
        public static Action RefreshPPConn;
        public static Func<string> LoadSettings;
        public static Action<string> SaveSettings;

        public static void Import(bool external)
        {
            RefreshPPConn();
        }

        // In place of its dialog: a whole number from a line of standard input.
        public static void SetTimeOut()
        {
            var Settings = XElement.Parse(LoadSettings() ?? "<Settings/>");
            Settings.SetAttributeValue("TimeOut", int.Parse(Console.ReadLine()));
            SaveSettings(Settings.ToString());
        }

        public static void RefreshPP(Dictionary<string, string> DSPass, bool restorePass)
        {
            ReconnectPP();
            RefreshPPConn();
        }
    }
}
