/*
 * Hashes a string: starting from uint.MaxValue, each char is XORed in and the value is multiplied
 * by 33. Null yields 0.
 */
namespace Minolor.Controls
{
    internal sealed class WndMsg
    {
        internal static uint CalculateCRC32(string str)
        {
            uint result = 0;
            if (str != null)
            {
                result = uint.MaxValue;
                for (int i = 0; i < str.Length; i++)
                    result = (str[i] ^ result) * 33;
            }
            return result;
        }
    }
}
