/*
 * Holds two width and height pairs as integers and converts them to and from a comma-separated
 * text of four numbers in the order Width1, Height1, Width2, Height2, so the string constructor
 * can read back what GetString writes.
 */
using System;

namespace SolvaVel.UILibrary.CustomControl
{
    class StructClass
    {
        private int m_intWidth1;
        private int m_intHeight1;
        private int m_intWidth2;
        private int m_intHeight2;
        public int Width1
        {
            get { return m_intWidth1; }
            set { m_intWidth1 = value; }
        }
        public int Height1
        {
            get { return m_intHeight1; }
            set { m_intHeight1 = value; }
        }
        public int Width2
        {
            get { return m_intWidth2; }
            set { m_intWidth2 = value; }
        }
        public int Height2
        {
            get { return m_intHeight2; }
            set { m_intHeight2 = value; }
        }
        public StructClass(Int32 width1, Int32 Height1, Int32 width2, Int32 Height2)
        {
            m_intWidth1 = width1;
            m_intHeight1 = Height1;
            m_intWidth2 = width2;
            m_intHeight2 = Height2;
        }
        /// <summary>
        /// Splits on commas and reads the first four parts, so "10,20,30,40" gives Width1=10,
        /// Height1=20, Width2=30, Height2=40; extra parts are ignored, while fewer than four parts,
        /// a null string or any non-integer part throws and the catch resets all four values to 0,
        /// including any already parsed.
        /// </summary>
        public StructClass(string PointString)
        {
            try
            {
                string[] s = PointString.Split(',');
                m_intWidth1 = Convert.ToInt32(s[0]);
                m_intHeight1 = Convert.ToInt32(s[1]);
                m_intWidth2 = Convert.ToInt32(s[2]);
                m_intHeight2 = Convert.ToInt32(s[3]);
            }
            catch
            {
                m_intWidth1 =0;
                m_intHeight1 = 0;
                m_intWidth2 = 0;
                m_intHeight2 =0;
            }
        }

        /// <summary>
        /// Produces the "W1,H1,W2,H2" form read by the string constructor; hidden from the property
        /// grid so it is not shown as an editable setting.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string GetString
        {
            get 
            {
                return m_intWidth1 +"," + m_intHeight1 + "," + m_intWidth2 + "," + m_intHeight2;
            }
        }
       
        public override string ToString()
        {
            return "Width1=" + Width1 + "Height1=" + Height1 + "Width2=" + Width2 + "Height2=" + Height2;
        }
    }
}
