// Stand-in for the phone library WindowsMobile: calls and text messages. What the phone does is
// written to its folder: .phone/calls.txt gets a line per act (dial NUMBER, dtmf DIGITS, answer,
// drop, mute), .phone/calllog.txt the call log (direction<TAB>number<TAB>time, newest first) and
// .phone/outbox.txt the messages sent (number<TAB>text). A file .phone/ring.txt holding a number
// makes that number ring the phone; the stand-in takes the file away and raises the events a phone
// would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace WindowsMobile
{
    public static class TapiMessage
    {
        public const int LineCallInfo = 1;
        public const int LineCallState = 2;
    }

    public enum TapiCallState { Dialing, Offering, Connected, Disconnected }

    public enum TapiCallInfo { CallerID, ConnectedID }

    public class TapiArgs : EventArgs
    {
        /// <summary>The call's handle.</summary>
        public int hDevice { get; set; }
        /// <summary>A TapiMessage value.</summary>
        public int Message { get; set; }
        /// <summary>A TapiCallState or TapiCallInfo value, as Message says.</summary>
        public int dwParam1 { get; set; }
        public string CallerAddress { get; set; }
        public string CalledAddress { get; set; }
    }

    /// <summary>The phone's call events.</summary>
    public class SocketMessage
    {
        public delegate void TapiDelegate(object sender, TapiArgs args);
        public event TapiDelegate TapiEvent;

        private static readonly SocketMessage instance = new SocketMessage();

        public static SocketMessage Instance { get { return instance; } }

        internal void Raise(int handle, int message, int param, string caller, string called)
        {
            TapiDelegate handler = TapiEvent;
            if (handler != null)
                handler(this, new TapiArgs { hDevice = handle, Message = message, dwParam1 = param, CallerAddress = caller, CalledAddress = called });
        }
    }

    public class CallLogItem
    {
        public string DisplayName { get; set; }
        public string AddressNumber { get; set; }
        /// <summary>"out" or "in".</summary>
        public string Direction { get; set; }
        public DateTime Time { get; set; }
    }

    public static class CallLog
    {
        /// <summary>The phone's calls, newest first, with the names of the contacts they were with.</summary>
        public static List<CallLogItem> GetCallLog()
        {
            var log = new List<CallLogItem>();
            string file = Device.DataFile("calllog.txt");
            if (!File.Exists(file))
                return log;
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                string[] parts = line.Split('\t');
                if (parts.Length < 3)
                    continue;
                DateTime time;
                DateTime.TryParse(parts[2], out time);
                ContactItem contact = WindowsComputer.ContactCache.Instance.GetItemByAddress(parts[1]);
                string name = parts.Length > 3 ? parts[3] : contact == null ? string.Empty : contact.FileAs;
                log.Add(new CallLogItem { Direction = parts[0], AddressNumber = parts[1], Time = time, DisplayName = name });
            }
            return log;
        }

        /// <summary>
        /// Names the calls with the contact's number of that kind (0 mobile, 1 business, 2 home,
        /// 9 radio) after the contact: a fourth column of calllog.txt.
        /// </summary>
        public static void ChangeCallLogContact(ContactItem contact, int kind)
        {
            string number = kind == 1 ? contact.BusinessTelephoneNumber : kind == 2 ? contact.HomeTelephoneNumber
                : kind == 9 ? contact.RadioTelephoneNumber : contact.MobileTelephoneNumber;
            string file = Device.DataFile("calllog.txt");
            if (!File.Exists(file) || number.Length == 0)
                return;
            string[] lines = File.ReadAllLines(file, Encoding.UTF8);
            for (int i = 0; i < lines.Length; i++)
            {
                string[] parts = lines[i].Split('\t');
                if (parts.Length >= 3 && SMS.GeneralNumber(parts[1]) == SMS.GeneralNumber(number))
                    lines[i] = parts[0] + "\t" + parts[1] + "\t" + parts[2] + "\t" + contact.FileAs;
            }
            File.WriteAllLines(file, lines);
        }

        internal static void Add(string direction, string number)
        {
            string file = Device.DataFile("calllog.txt");
            var lines = new List<string> { direction + "\t" + number + "\t" + DateTime.Now.ToString("s") };
            if (File.Exists(file))
                lines.AddRange(File.ReadAllLines(file, Encoding.UTF8));
            File.WriteAllLines(file, lines.ToArray());
        }
    }

    public static class Call
    {
        public enum TAPIERR { TAPIERR_NONE = 0, TAPIERR_NOTCONNECTED = -1 }

        private static int lastHandle;
        private static int current;
        private static bool ringing;

        /// <summary>Dials: the call goes through at once (dialling, then connected).</summary>
        public static bool LineMakeCall(string number, out TAPIERR error)
        {
            if (!Device.Instance.IsConnected)
            {
                error = TAPIERR.TAPIERR_NOTCONNECTED;
                return false;
            }
            error = TAPIERR.TAPIERR_NONE;
            current = ++lastHandle;
            Act("dial " + number);
            CallLog.Add("out", number);
            SocketMessage.Instance.Raise(current, TapiMessage.LineCallState, (int)TapiCallState.Dialing, null, number);
            SocketMessage.Instance.Raise(current, TapiMessage.LineCallInfo, (int)TapiCallInfo.ConnectedID, null, number);
            SocketMessage.Instance.Raise(current, TapiMessage.LineCallState, (int)TapiCallState.Connected, null, number);
            return true;
        }

        public static void LineAnswer(int handle)
        {
            if (handle == 0 || handle != current)
                return;
            ringing = false;
            Act("answer");
            SocketMessage.Instance.Raise(handle, TapiMessage.LineCallState, (int)TapiCallState.Connected, null, null);
        }

        public static void LineDrop(int handle)
        {
            if (handle == 0 || handle != current)
                return;
            ringing = false;
            current = 0;
            Act("drop");
            SocketMessage.Instance.Raise(handle, TapiMessage.LineCallState, (int)TapiCallState.Disconnected, null, null);
        }

        /// <summary>Sends touch tones during a call.</summary>
        public static void LineGenerateDigits(int handle, string digits)
        {
            if (handle != 0 && handle == current)
                Act("dtmf " + digits);
        }

        /// <summary>Silences the ringing; false when nothing rings.</summary>
        public static bool RingMute()
        {
            if (!ringing)
                return false;
            Act("mute");
            return true;
        }

        /// <summary>Rings the phone when .phone/ring.txt names a caller (checked by Device's watch).</summary>
        internal static void CheckRing()
        {
            string file = Device.DataFile("ring.txt");
            if (!File.Exists(file) || current != 0)
                return;
            string number = File.ReadAllText(file).Trim();
            File.Delete(file);
            current = ++lastHandle;
            ringing = true;
            CallLog.Add("in", number);
            SocketMessage.Instance.Raise(current, TapiMessage.LineCallState, (int)TapiCallState.Offering, number, null);
            SocketMessage.Instance.Raise(current, TapiMessage.LineCallInfo, (int)TapiCallInfo.CallerID, number, null);
        }

        private static void Act(string line)
        {
            File.AppendAllLines(Device.DataFile("calls.txt"), new[] { line });
        }
    }

    public class SMSContact
    {
        public SMSContact(string name, string number)
        {
            Name = name;
            Number = number;
        }

        public string Name { get; private set; }
        public string Number { get; private set; }
    }
}
