/*
 * Runs a ringtone decode or encode through RingHelper on a background thread and reports success
 * or failure through an event. RunDecode and RunEncode store the source and destination paths in
 * shared fields, then start a thread that reads them. The finish events fire on that worker
 * thread, not on the caller's.
 */
namespace SolvaVel.UILibrary.RingTone
{
    using System.Threading;

    public class RingEncode
    {
        private string strDestFile;
        private string strSourceFile;

        public event DecodeFinished decodeFinish;

        public event EncodeFinished encodeFinish;

        /// <summary>
        /// Raises decodeFinish with RingHelper's result. When no handler is attached, the result is
        /// dropped.
        /// </summary>
        private void DeEncode()
        {
            if (RingHelper.Decode(this.strSourceFile, this.strDestFile))
            {
                if (this.decodeFinish != null)
                {
                    this.decodeFinish(true);
                }
            }
            else if (this.decodeFinish != null)
            {
                this.decodeFinish(false);
            }
        }

        /// <summary>
        /// Mirror of DeEncode for RingHelper.Encode and the encodeFinish event.
        /// </summary>
        private void Encode()
        {
            if (RingHelper.Encode(this.strSourceFile, this.strDestFile))
            {
                if (this.encodeFinish != null)
                {
                    this.encodeFinish(true);
                }
            }
            else if (this.encodeFinish != null)
            {
                this.encodeFinish(false);
            }
        }

        public void RunDecode(string strFileMp3, string strOutFileWav)
        {
            this.strSourceFile = strFileMp3;
            this.strDestFile = strOutFileWav;
            // The thread is marked as a background thread, so it does not keep the process alive.
            // If the app exits mid-conversion, the work is abandoned and no event fires.
            new Thread(new ThreadStart(this.DeEncode)) { IsBackground = true }.Start();
        }

        public void RunEncode(string strSplitWav, string strOutfile)
        {
            this.strSourceFile = strSplitWav;
            this.strDestFile = strOutfile;
            // Handlers run on this worker thread, so UI code must marshal back before touching
            // controls.
            new Thread(new ThreadStart(this.Encode)) { IsBackground = true }.Start();
        }

        public delegate void DecodeFinished(bool isOK);

        public delegate void EncodeFinished(bool isOK);
    }
}
