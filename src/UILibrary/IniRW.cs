/*
 * Reads and writes key=value entries in INI-style text files by scanning the lines in managed
 * code. IniReadValue and IniWriteValue pass the stored path to the two profile methods. A read
 * stops at the first matching key inside the named section. A write rebuilds the whole file in
 * memory, replacing or inserting the entry, then overwrites the file. Lines are trimmed and joined
 * with CRLF, and exceptions are swallowed: a failed read returns the default, and a failed write
 * is silently ignored.
 */
using System;
using System.Text;
using System.IO;
using System.Linq;

namespace UILibrary
{
    public class IniRW
    {
        public string path = String.Empty;

        public IniRW(string iniFilePath)
        {

            path = iniFilePath;
        }
        /// <summary>
        /// Section names match exactly and case-sensitively. The key matches as the prefix
        /// "KeyName=", so a line such as "host = abc" is not found under key "host".
        /// </summary>
        private string GetPrivateProfileString(string ApplicationName, string KeyName, string Default, string FileName)
        {
            var sectionName = string.Format("[{0}]", ApplicationName);
            var key = KeyName + "=";
            StreamReader reader = null;
            try
            {
                var text = string.Empty;
                bool found = false;
                reader = new StreamReader(FileName, Encoding.Default);
                text = reader.ReadLine();
                // ReadLine gives null at end of file. Trimming lets an indented header like "
                // [db]" still match.
                text = text == null ? null : text.Trim();
                // Scanning ends at end of file; empty lines are passed over.
                while (text != null)
                {
                    if (!found)
                    {
                        if (text == sectionName) found = true;
                    }
                    else
                    {
                        // Reaching the next section header means the key is absent from the target
                        // section.
                        if (text.StartsWith("[") && text.EndsWith("]")) return Default;
                        // Skips the key and the '=' sign, so the line "host=abc" yields "abc".
                        if (text.StartsWith(key)) return text.Substring(KeyName.Length + 1);
                    }
                    text = reader.ReadLine();
                    text = text == null ? null : text.Trim();
                }
            }
            catch { }
            finally
            {
                if (reader != null) reader.Close();
            }
            return Default;
        }
        public void WritePrivateProfileString(string ApplicationName, string KeyName, string Value, string FileName)
        {
            var sectionName = string.Format("[{0}]", ApplicationName);
            var key = KeyName + "=";
            try
            {
                var builder = new StringBuilder();
                bool written = false;
                bool found = false;
                // Stays true until the entry has been written; after that, every remaining line is
                // copied unchanged.
                bool isSectionStart = true;
                // If the file does not exist, this constructor throws and the catch swallows the
                // error, so a write never creates a new file.
                StreamReader reader = new StreamReader(FileName, Encoding.Default);
                var text = reader.ReadLine();
                text = text == null ? null : text.Trim();
                // As when reading, every line up to the end of file is processed and written back.
                while (text != null)
                {
                    if (isSectionStart)
                    {
                        if (!found)
                        {
                            // The first line gets no leading CRLF, so the output does not start
                            // with a blank line.
                            builder.Append(builder.Length == 0 ? String.Empty : "\r\n");
                            builder.Append(text);
                            if (text == sectionName) found = true;
                        }
                        else
                        {
                            if (text.StartsWith("[") && text.EndsWith("]"))
                            {
                                // The new entry goes just before the next header. For example,
                                // writing y=2 into "[a] x=1 [b]" gives "[a] x=1 y=2 [b]".
                                builder.Append(String.Format("\r\n{0}={1}", KeyName, Value));
                                builder.Append(String.Format("\r\n{0}", text));
                                written = true;
                                isSectionStart = false;
                            }
                            else if (text.StartsWith(key))
                            {
                                builder.Append(String.Format("\r\n{0}={1}", KeyName, Value));
                                written = true;
                                isSectionStart = false;
                            }
                            else
                            {
                                builder.Append(String.Format("\r\n{0}", text));
                            }
                        }
                    }
                    else
                    {
                        builder.Append(String.Format("\r\n{0}", text));
                    }
                    text = reader.ReadLine();
                    text = text == null ? null : text.Trim();
                }
                reader.Close();
                // If the section was never seen, it is appended at the end, followed below by the
                // entry.
                if (!found)
                {
                    builder.Append(builder.Length == 0 ? string.Empty : "\r\n");
                    builder.Append(string.Format("[{0}]", ApplicationName));
                }
                // This also covers a found section that is last in the file, since no later header
                // triggered the insertion.
                if (!written)
                {
                    builder.Append(String.Format("\r\n{0}={1}", KeyName, Value));
                }
                // Passing false overwrites the file. The text ends without a trailing CRLF, and
                // the original indentation is lost to trimming.
                StreamWriter writer = new StreamWriter(FileName, false, System.Text.Encoding.Default);
                writer.Write(builder);
                writer.Close();
            }
            catch { }
        }
        /// <summary>
        /// 读INI文件
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            // A missing section, missing key or unreadable file all give an empty string.
            return GetPrivateProfileString(Section, Key, string.Empty, path);
        }

        /// <summary>
        /// 写INI文件
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, path);
        }
    }
}
