/*
 * Names four mouse directions plus Empty, numbered zero to four.
 */
namespace UILibrary.Form
{
    public enum MouseDirect
    {
        Up = 0,
        Down = 1,
        Left = 2,
        Right = 3,
        Empty = 4
    }
}
