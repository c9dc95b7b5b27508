using System;

namespace CrossApp
{
    public static class Tool
    {
        public static bool isNull(string text)
        {
            return string.IsNullOrWhiteSpace(text);
        }

        // Unix time in seconds
        public static double GetTimeNow()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 1000.0;
        }

        // the number in a text such as " 20 集"; 0 when it holds none
        public static int ToInt(string text)
        {
            string digits = "";
            foreach (char c in text ?? "")
            {
                if (c >= '0' && c <= '9') digits += c;
                else if (digits != "") break;
            }
            return digits == "" ? 0 : Convert.ToInt32(digits);
        }
    }
}
