using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using ContentCore.Models;

namespace ContentCore.Util
{
    /// <summary>Helpers the panels share: the parameter cache and text, hex, bit and address helpers.</summary>
    public static class publicFun
    {
        /// <summary>Values read from the device, one entry per successful reply.</summary>
        public static List<QueryParam> lisqueryParams = new List<QueryParam>();

        /// <summary>Bytes as hex pairs separated by blanks, e.g. "41 54".</summary>
        public static string byteToHexStrAddSpace(byte[] bytes)
        {
            return string.Join(" ", bytes.Select(b => b.ToString("X2")));
        }

        /// <summary>Bytes as hex pairs, e.g. "4154".</summary>
        public static string byteToHexStr(byte[] bytes)
        {
            return string.Concat(bytes.Select(b => b.ToString("X2")));
        }

        /// <summary>Hex pairs (blanks allowed) to bytes.</summary>
        public static byte[] HexToBytes(string hex)
        {
            hex = Regex.Replace(hex ?? "", @"\s", "");
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return bytes;
        }

        /// <summary>Hex pairs to the text they encode (UTF-8 unless another encoding is given).</summary>
        public static string ConvertHexToString(this string hex, Encoding encoding = null)
        {
            return (encoding ?? Encoding.UTF8).GetString(HexToBytes(hex));
        }

        /// <summary>The text without CR and LF.</summary>
        public static string DelRN(this string text)
        {
            return text.Replace("\r", "").Replace("\n", "");
        }

        /// <summary>
        /// The text after the first separator (after the last one when fromEnd is set): a reply
        /// "\r\n+CMD:value\r\n\r\nOK\r\n" becomes "+CMD:value\r\n\r\nOK\r\n". Unchanged without a separator.
        /// </summary>
        public static string GetString(this string text, string separator, bool fromEnd = false)
        {
            int at = fromEnd ? text.LastIndexOf(separator, StringComparison.Ordinal) : text.IndexOf(separator, StringComparison.Ordinal);
            return at < 0 ? text : text.Substring(at + separator.Length);
        }

        /// <summary>The shortest text between two regular expressions; "" when there is none.</summary>
        public static string MidStrEx_New(string source, string begin, string end)
        {
            Match match = Regex.Match(source, "(?<=(" + begin + "))[.\\s\\S]*?(?=(" + end + "))");
            return match.Success ? match.Value : "";
        }

        /// <summary>Bit 0 (the lowest) to 7 of a byte, as 0 or 1.</summary>
        public static int GetBitValue(byte value, int bit)
        {
            return (value >> bit) & 1;
        }

        /// <summary>True when both addresses lie in one segment under both masks.</summary>
        public static bool judgeNetSegment(string ip1, string mask1, string ip2, string mask2)
        {
            uint mask = ToUInt(mask1) & ToUInt(mask2);
            return (ToUInt(ip1) & mask) == (ToUInt(ip2) & mask);
        }

        private static uint ToUInt(string address)
        {
            byte[] b = IPAddress.Parse(address).GetAddressBytes();
            return (uint)(b[0] << 24 | b[1] << 16 | b[2] << 8 | b[3]);
        }
    }
}
