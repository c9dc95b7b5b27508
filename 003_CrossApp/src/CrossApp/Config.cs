/*
 * Holds the app-wide settings as constants, except domain, which is a writable static so the
 * launcher can point it at a local backend before the app starts; WebIO builds every request URL
 * from it.
 */
using System;

namespace CrossApp
{
    public static class Config
    {
        public const string Ver = "1.0";
        public const string APPFOLDERNAME = "D5";

        // the backend's address, from the setting D5_DOMAIN (without its last "/": callers add "/v1/...")
        public static string domain = (Environment.GetEnvironmentVariable("D5_DOMAIN") is string d && d != "" ? d : "http://127.0.0.1:5080/").TrimEnd('/');

        public const int Columns = 3;
        public const double TopNavHeight = 50, TopNavPadding = 0, TabNavHeight = 56;

        /// <summary>
        /// Colours are six-digit hex strings with no leading '#'.
        /// </summary>
        public const string ColorSub1 = "cccccc", ColorSub2 = "b5b5b5", ColorSub3 = "2b3a44",
            ColorSub4 = "00a0e9", ColorSub5 = "1f2a32", ColorSub6 = "333333";
    }
}
