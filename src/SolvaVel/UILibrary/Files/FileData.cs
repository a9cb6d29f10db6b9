/*
 * Holds a single file-name string behind a get/set property, with no validation.
 */
namespace SolvaVel.UILibrary.Files
{
    public class FileData
    {
        private string strFileName;

        public string StrFileName
        {
            get { return strFileName; }
            set { strFileName = value; }
        }
    }
}
