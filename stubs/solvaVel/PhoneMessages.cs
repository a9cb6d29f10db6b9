// Stand-in for the program's phone-data types of messages and calls (solvaVel.PhoneData): a
// message of a phone folder and a call, as a backup holds them, and their restore to the phone
// folder: messages are .phone/messages.txt lines (folder<TAB>number<TAB>time<TAB>text), calls
// go into .phone/calllog.txt (see WindowsMobile/Call.cs).
using System;
using System.IO;
using System.Text;
using WindowsMobile;

namespace solvaVel.PhoneData
{
    /// <summary>The phone's message folders.</summary>
    public enum MapiFolders
    {
        Inbox,
        Sent,
        Outbox,
        Drafts,
        Deleted
    }

    public class ShortMessageService
    {
        public string Address { get; set; }
        public string Body { get; set; }
        public DateTime Time { get; set; }
        public MapiFolders Folder { get; set; }

        /// <summary>Puts the message back into its folder on the phone.</summary>
        public void Restore()
        {
            File.AppendAllLines(Device.DataFile("messages.txt"), new[] { Folder + "\t" + Address + "\t" + Time.ToString("s") + "\t"
                + (Body ?? string.Empty).Replace("\r", " ").Replace("\n", " ") }, Encoding.UTF8);
        }
    }

    public class CallLog
    {
        public string Number { get; set; }
        /// <summary>"out" or "in".</summary>
        public string Direction { get; set; }
        public DateTime Time { get; set; }

        /// <summary>Puts the call back into the phone's call log.</summary>
        public void Restore()
        {
            File.AppendAllLines(Device.DataFile("calllog.txt"), new[] { Direction + "\t" + Number + "\t" + Time.ToString("s") });
        }
    }
}
