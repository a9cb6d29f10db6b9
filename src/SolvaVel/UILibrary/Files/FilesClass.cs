/*
 * Declares an internal class that has only an empty constructor.
 */
using System.Windows.Forms;

namespace SolvaVel.UILibrary.Files
{
    /// <summary>
    /// 文件操作类
    /// </summary>
    class FilesClass
    {
        public FilesClass()
        {
        }
    }
}
