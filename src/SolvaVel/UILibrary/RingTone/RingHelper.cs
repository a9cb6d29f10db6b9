/*
 * Declares static P/Invoke entry points into three native libraries under a Codes subfolder. One
 * cuts a span out of a WAV file. One opens, plays, seeks, pauses and closes an MP3 through global
 * player state. One splits a loaded WAV and converts WAV to MP3 or MP3 to WAV, with separate
 * progress getters for each conversion. The class keeps no state, so callers must follow any
 * required order, such as loading a WAV with Open before calling Split.
 */
using System;
using System.Runtime.InteropServices;

namespace SolvaVel.UILibrary.RingTone
{
    /// <summary>
    /// These declarations set no CharSet, so C# marshals string arguments as ANSI, and paths with
    /// characters outside the system code page may not reach the DLL intact. Extern bool returns
    /// are marshalled as a 4-byte Win32 BOOL.
    /// </summary>
    public class RingHelper
    {

        /// <summary>
        /// 剪切wav音乐文件
        /// </summary>
        /// <param name="file_in">原始文件</param>
        /// <param name="begin">开始位置</param>
        /// <param name="length">长度</param>
        /// <param name="file_out">输出文件</param>
        /// <returns>成功或者失败</returns>
        [DllImport("Codes\\tqdll.dll", CharSet = CharSet.Ansi)]
        public static extern int CreateTQms(string file_in, int begin, int length, string file_out);
    
        #region MP3剪切器

        /// <summary>
        /// 打开Mp3文件
        /// </summary>
        /// <param name="file_in">打开的Mp3文件</param>
        /// <param name="ptr">输出指针</param>
        /// <returns>成功或者失败</returns>
        [DllImport("Codes\\tqmpdll.dll")]
        public static extern bool OpenMusic(string file_in, IntPtr ptr);
        /// <summary>
        /// 播放Mp3文件
        /// </summary>
        /// <returns>成功或者失败</returns>
        [DllImport("Codes\\tqmpdll.dll")]
        public static extern bool PlayMusic();
        /// <summary>
        /// 获取Mp3文件的秒数
        /// </summary>
        /// <returns>返回音乐多少毫秒</returns>
        [DllImport("Codes\\tqmpdll.dll")]
        public static extern int GetMusicLength();
        /// <summary>
        /// 设置Mp3播放的进度条
        /// </summary>
        /// <param name="pos">进度条的数值</param>
        /// <returns>成功或者失败</returns>
        [DllImport("Codes\\tqmpdll.dll")]
        public static extern bool SetMusicPos(int pos);
        /// <summary>
        /// 暂停Mp3的播放
        /// </summary>
        /// <returns>成功或者失败</returns>
        [DllImport("Codes\\tqmpdll.dll")]
        public static extern bool PauseMusic();
        /// <summary>
        /// 当前Mp3播放进度条
        /// </summary>
        /// <returns>返回Mp3的进度条</returns>
        [DllImport("Codes\\tqmpdll.dll")]
        public static extern int GetMusicPos();
        /// <summary>
        /// 关闭Mp3的播放
        /// </summary>
        /// <returns>成功或者失败</returns>
        [DllImport("Codes\\tqmpdll.dll")]
        public static extern bool CloseMusic();
        #endregion

        #region WAV转MP3
        //调用这个DLL 先必须先初始化信息
        [DllImport("Codes\\wavstk.dll")]
        public static extern bool Close();
        /// <summary>
        /// Loads the source WAV that later Split calls cut from. Split's begin and end are in
        /// seconds within this file.
        /// </summary>
        [DllImport("Codes\\wavstk.dll")]
        public static extern bool Open(string fileWavName);

        #region 转MP3
        //LValue表达式是：INT（LOG（1/X2-X1)/5*10000)/10000；当X2-X1无限趋近于0时，LValue=00
        //参数是1/X2-X1的值，当计算子集的大小为1秒时参数为1，计算子集大小为0．1秒时参数为10
        [DllImport("Codes\\wavstk.dll")]
        public static extern double GetLValue(double secondTime);

        //做切分处理 注意要先初始化Close open 调用这两个函数之后 才能调用 此分割函数。分割函数要求分割范围以“秒”为单位。
        [DllImport("Codes\\wavstk.dll")]
        public static extern bool Split(string fileWavOut, double begin, double end, double in_time, double out_time);

        /// <summary>
        /// Converts a whole WAV file to MP3 by path. It is independent of the Open/Split state.
        /// Poll GetPercent to read progress while it runs.
        /// </summary>
        [DllImport("Codes\\wavstk.dll")]
        public static extern bool Encode(string sourceFileWav, string destFileMp3);
        /// <summary>
        /// Reports the native encoder's progress for Encode only. Decoding has its own getter
        /// below.
        /// </summary>
        [DllImport("Codes\\wavstk.dll")]
        public static extern int GetPercent(); 
        #endregion

        #region 转WAV
        /// <summary>
        /// Converts an MP3 back to WAV, the reverse of Encode. Poll GetDecodePercent while it runs.
        /// </summary>
        [DllImport("Codes\\wavstk.dll")]
        public static extern bool Decode(string sourceFileMp3, string destFileWav);
        [DllImport("Codes\\wavstk.dll")]
        public static extern int GetDecodePercent(); 
        #endregion

        #endregion
    }

}
