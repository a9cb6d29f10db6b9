using SolvaVel.UILibrary.Helper;

namespace SolvaVel.UILibrary
{
    /// <summary>
    /// The pinyin of names for the dial pad's search, by the contacts search's rule (SpellClass):
    /// a Chinese character gives the first letter of its pinyin, so both spellings are the initials.
    /// </summary>
    public static class GB2PY
    {
        public static string getFirstPY(string text)
        {
            return SpellClass.MakeSpellCode(text, SpellOptions.PinYin);
        }

        public static string getAllPY(string text)
        {
            return SpellClass.MakeSpellCode(text, SpellOptions.PinYin);
        }
    }
}
