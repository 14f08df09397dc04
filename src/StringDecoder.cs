// Stand-in for the decoder of the hidden strings. PC5OYOdgq decodes nothing: for every offset it
// returns "#" and the offset, which names the hidden string and reveals none of it. FlPpJFywf is
// the real MD5 digest that the key builders and the signature check read.
using System.Security.Cryptography;

namespace lp1TDjjpn0TbK3kjne
{
    internal static class StringDecoder
    {
        internal static string PC5OYOdgq(int offset)
        {
            return "#" + offset;
        }

        internal static byte[] FlPpJFywf(byte[] data)
        {
            using (MD5 md5 = MD5.Create())
            {
                return md5.ComputeHash(data);
            }
        }
    }
}
