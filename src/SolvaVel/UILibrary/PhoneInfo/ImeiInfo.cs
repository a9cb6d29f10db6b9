using System;
using System.Collections;

namespace SolvaVel.UILibrary.PhoneInfo
{
    /// <summary>
    /// What is known of a phone by its IMEI: maker and model (the first two entries of info) and a
    /// picture of it.
    /// </summary>
    [Serializable]
    public class ImeiInfo
    {
        public ImeiInfo(string imei, Hashtable info, byte[] img)
        {
            Imei = imei;
            PhoneMaker = info[1] as string ?? string.Empty;
            PhoneType = info[2] as string ?? string.Empty;
            ImgData = img;
        }

        public string Imei { get; private set; }
        public string PhoneMaker { get; private set; }
        public string PhoneType { get; private set; }
        public byte[] ImgData { get; private set; }
    }
}
