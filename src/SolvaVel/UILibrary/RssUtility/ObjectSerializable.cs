/*
 * Reads and writes a NewsInfoCollection as XML. Loading deserializes a temporary copy of the file,
 * ignores any DTD and has no XML resolver; a missing file or any failure gives null. Saving
 * overwrites the target as UTF-8 and reports failure as false instead of throwing.
 */
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using PriviZo.SDK.Utility;

namespace SolvaVel.UILibrary.RssUtility
{
    public class ObjectSerializable
    {
        public static NewsInfoCollection loadNewsInfo(string xmlFilePath)
        {
            if (System.IO.File.Exists(xmlFilePath))
            {
                // Reading goes through a temporary copy rather than the given path; true lets the
                // copy overwrite an existing file of that name.
                string tempFile = Folder.TempFolder + Common.GetTempFileName();
                System.IO.File.Copy(xmlFilePath, tempFile,true);
                try
                {
                    XmlSerializer xmlSer = new XmlSerializer(typeof(NewsInfoCollection));
                    System.IO.Stream s = new System.IO.FileStream(tempFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.DtdProcessing = DtdProcessing.Ignore;
                    // A null resolver means no external resources are fetched while the XML is
                    // read.
                    settings.XmlResolver = null;
                    return (NewsInfoCollection)xmlSer.Deserialize(XmlReader.Create(s, settings));
                }
                catch
                {
                    // Any exception, whether in opening or in deserializing, is turned into null,
                    // just like a missing file.
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        public static bool SerialNewsInfo(NewsInfoCollection newsinfos, string saveFilePath)
        {
            try
            {
                XmlSerializer xmlSer = new XmlSerializer(typeof(NewsInfoCollection));
                // false overwrites an existing file instead of appending to it.
                StreamWriter tSW = new StreamWriter(saveFilePath, false, Encoding.UTF8);
                xmlSer.Serialize(tSW, newsinfos);
                tSW.Flush();
                tSW.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
