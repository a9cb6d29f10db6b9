// Stand-in for the program's selmevio.iPhone.iPhoneInterface: the connected phone as the main
// program hands it to a screen. Plain stand-in: the screens that take it call nothing on it yet.
namespace selmevio.iPhone
{
    public class iPhoneInterface
    {
    }
}
