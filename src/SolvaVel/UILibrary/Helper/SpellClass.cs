using System.Text;

namespace SolvaVel.UILibrary.Helper
{
    public enum SpellOptions
    {
        PinYin
    }

    /// <summary>
    /// The spelling codes of text, for finding a Chinese name by typing Latin letters. There is no
    /// pinyin dictionary here: a Chinese character of GB2312's first level (the common ones,
    /// sorted by pronunciation there) gives the first letter of its pinyin; any other character
    /// gives itself, lower-cased.
    /// </summary>
    public static class SpellClass
    {
        // The first GB2312 code of each initial, in order; I, U and V start no pinyin.
        private static readonly int[] Starts = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481, 55290 };
        private const string Initials = "abcdefghjklmnopqrstwxyz";

        public static string MakeSpellCode(string text, SpellOptions options)
        {
            var code = new StringBuilder();
            foreach (char c in text ?? string.Empty)
                code.Append(Initial(c));
            return code.ToString();
        }

        private static char Initial(char c)
        {
            if (c < 0x80)
                return char.ToLowerInvariant(c);
            byte[] bytes = Encoding.GetEncoding("gb2312").GetBytes(c.ToString());
            if (bytes.Length == 2)
            {
                int value = bytes[0] * 256 + bytes[1];
                for (int i = 0; i < Initials.Length; i++)
                    if (value >= Starts[i] && value < Starts[i + 1])
                        return Initials[i];
            }
            return char.ToLowerInvariant(c);
        }
    }
}
