// Stand-in for the program's SMS window (selmevio.ndiPhone.ShowSendSMS): instead of opening it,
// the message is queued on the phone: one line per recipient in .phone/outbox.txt.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace selmevio.ndiPhone
{
    public static class ShowSendSMS
    {
        public static void Reply(string number)
        {
            Reply(new List<string> { number }, string.Empty);
        }

        /// <summary>A message to each number; source names where the numbers come from.</summary>
        public static void Reply(List<string> numbers, string source)
        {
            File.AppendAllLines(WindowsMobile.Device.DataFile("outbox.txt"), numbers);
        }
    }
}
