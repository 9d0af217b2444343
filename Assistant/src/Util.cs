using System;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace Assistant
{
    /// <summary>
    /// Byte and input helpers shared by the media, the frames and the forms.
    /// </summary>
    public class Util
    {
        /// <summary>
        /// "01 AB FF" style text of a buffer; null gives an empty string.
        /// </summary>
        public static string ByteArrayToHexString(byte[] data)
        {
            if (data == null)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
            {
                sb.Append(b.ToString("X2")).Append(' ');
            }
            return sb.ToString().TrimEnd();
        }

        public static bool IsByteEquals(byte[] a, byte[] b)
        {
            if (a == null || b == null)
            {
                return a == b;
            }
            if (a.Length != b.Length)
            {
                return false;
            }
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                {
                    return false;
                }
            }
            return true;
        }

        public static void CopyByte(byte[] dst, int dstIndex, byte[] src, int srcIndex, int count)
        {
            Array.Copy(src, srcIndex, dst, dstIndex, count);
        }

        /// <summary>
        /// Reverses the four bytes at index (byte order 3210).
        /// </summary>
        public static void RevertByte(byte[] data, int index)
        {
            Reorder(data, index, 3, 2, 1, 0);
        }

        /// <summary>
        /// Byte order 1032: destination byte k takes source byte "1032"[k].
        /// </summary>
        public static void RevertByte1032(byte[] data, int index)
        {
            Reorder(data, index, 1, 0, 3, 2);
        }

        /// <summary>
        /// Byte order 2301: destination byte k takes source byte "2301"[k].
        /// </summary>
        public static void RevertByte2301(byte[] data, int index)
        {
            Reorder(data, index, 2, 3, 0, 1);
        }

        /// <summary>
        /// Swaps the two bytes of a 16-bit value at index.
        /// </summary>
        public static void RevertCoilByte(byte[] data, int index)
        {
            byte b = data[index];
            data[index] = data[index + 1];
            data[index + 1] = b;
        }

        private static void Reorder(byte[] data, int index, int s0, int s1, int s2, int s3)
        {
            byte[] src = { data[index], data[index + 1], data[index + 2], data[index + 3] };
            data[index] = src[s0];
            data[index + 1] = src[s1];
            data[index + 2] = src[s2];
            data[index + 3] = src[s3];
        }

        /// <summary>
        /// Orders the pair so that small is not greater than big.
        /// </summary>
        public static void CheckSmallBig(ref int small, ref int big)
        {
            if (small > big)
            {
                int t = small;
                small = big;
                big = t;
            }
        }

        public static bool IsInBound(int value, int min, int max)
        {
            return value >= min && value <= max;
        }

        /// <summary>
        /// True for a dotted IPv4 address of four parts 0-255.
        /// </summary>
        public static bool IsIPSect(string ip)
        {
            if (string.IsNullOrEmpty(ip))
            {
                return false;
            }
            string[] parts = ip.Trim().Split('.');
            if (parts.Length != 4)
            {
                return false;
            }
            foreach (string part in parts)
            {
                int n;
                if (part.Length == 0 || part.Length > 3 || !int.TryParse(part, out n) || n < 0 || n > 255)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when the start address is not after the end address and both lie in one /24 net.
        /// </summary>
        public static bool validateIP(string startIP, string endIP)
        {
            if (!IsIPSect(startIP) || !IsIPSect(endIP))
            {
                return false;
            }
            byte[] s = IPAddress.Parse(startIP.Trim()).GetAddressBytes();
            byte[] e = IPAddress.Parse(endIP.Trim()).GetAddressBytes();
            return s[0] == e[0] && s[1] == e[1] && s[2] == e[2] && s[3] <= e[3];
        }

        /// <summary>
        /// Lets only digits and control keys (such as backspace) through a text box.
        /// </summary>
        public static void LimitKeyPressIsDigit(KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}
