/*
 * Saves an object to a file with BinaryFormatter and reads it back. Both methods catch every
 * exception: Serialize reports failure as false, and Deserialize returns default(T), which is null
 * for reference types.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace SolvaVel.UILibrary.PhoneInfo
{
    class SerializeManage
    {
        public bool Serialize<T>(string file, T tObj)
                {
                    try
                    {
                        System.Runtime.Serialization.IFormatter mFormat = new BinaryFormatter();
                        // FileMode.Create truncates an existing file. FileShare.None blocks other
                        // opens while the write runs.
                        System.IO.Stream mStream = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.None);
                        mFormat.Serialize(mStream, tObj);
                        mStream.Flush();
                        mStream.Close();
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }


        public T Deserialize<T>(string file)
        {
            T tObj = default(T);
            try
            {
                System.Runtime.Serialization.IFormatter mFormat = new BinaryFormatter();
                using (Stream mStream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // If the stored object is not a T, the cast throws and the catch turns that
                    // into the default return.
                    tObj = (T)mFormat.Deserialize(mStream);
                }
               
            }
            catch
            {
                  
            }
            return tObj;
        }
    }
}
