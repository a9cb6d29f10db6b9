using System;
using System.Windows.Forms;
using System.Collections;
using selmevio.ndWin32.MyPCSuite;
using selmevio.iPhone;
using System.Runtime.InteropServices;//引用命名空间

namespace SolvaVel.UILibrary.UIForm
{
    /// <summary>
    /// 
    /// class 名 ‥MessageClass
    /// 概 要	：主窗体关联委托事件及数值处理
    /// </summary>
    public class MessageClass
    {
        /// <summary>
        /// Callers pass these numeric values as formIndex, and form names are built from them, so
        /// the values matter and the declaration order does not. Renumbering changes which open
        /// notice is found.
        /// </summary>
        public enum MessageStyle
        {
            /// <summary>列表类型：主窗体</summary>
            MessageForm_Main = 0,
            MessageForm_NoConnect = 1,
            /// <summary>列表类型：找不到设备</summary>
            MessageForm_NoForm = 2,
            /// <summary>列表类型：没有初始化Rapi</summary>
            MessageForm_NoRapiLoad = 3,
            /// <summary>列表类型：没有初始化</summary>
            MessageForm_NoInitialization = 6,
            MessageForm_NoInternet = 4,
            MessageForm_InstalledAgent = 5,
            MessageForm_RSS = 7,
            MessageForm_CheckUpdate = 8
        }

        /// <summary>What the news code passes as the notice's index: its OK notice is the RSS notice.</summary>
        public enum ButtonType
        {
            OK = MessageStyle.MessageForm_RSS
        }

        Hashtable messageForm;
        iPhoneInterface MyPhone;

        /// <summary>
        /// 
        /// 函 数 名：MessageClass()
        /// 概   要  ： 构造函数
        /// <param name="myphone">Name: myphone = Default: None;Meno: 移动设备对象;</param>
        /// 
        /// </summary> 
        public MessageClass(iPhoneInterface myphone)
        {
            // Every MessageForm made by this class gets this same table by reference.
            messageForm = MyResource.MessageformHashtable;
            MyPhone = myphone;
        }

        /// <summary>
        /// 
        /// 函 数 名：ShowMessage(String strContent,String strTitle)
        /// 概   要  ： 窗体消息提醒
        /// <param name="strContent">Name: strContent = Default: None;Meno: 窗体内容;</param>
        /// <param name="strTitle">Name: strTitle = Default: None;Meno: 窗体参数;</param>
        /// 
        /// </summary> 
        public void ShowMessage(string strContent, string strTitle)
        {
            // Index 0 is never looked up among open forms, so each call opens a new notice.
            ShowMessage(strContent, strTitle, 0);
        }

        /// <summary>
        /// 
        /// 函 数 名：ShowMessage(String strContent, String strTitle, Int32 formIndex)
        /// 概   要  ： 窗体消息提醒(带窗体索引)
        /// <param name="strContent">Name: strContent = Default: None;Meno: 窗体内容;</param>
        /// <param name="strTitle">Name: strTitle = Default: None;Meno: 窗体参数;</param>
        /// <param name="formIndex">Name: formIndex = Default: None;Meno: 窗体类型;</param>
        /// 
        /// </summary> 
        public void ShowMessage(string strContent, string strTitle, int formIndex)
        {
            // For example, index 7 gives "MessageForm7". Open notices of the same kind are found
            // again by this name.
            string formName = "MessageForm" + formIndex.ToString();


            MessageForm msgform = new MessageForm(ref messageForm);
            // For each non-zero kind only one notice is kept. An open one is closed before the new
            // one shows. The news kind is the exception: its open form gets the new text and no
            // new form is made.
            if (formIndex != 0 && Application.OpenForms[formName] != null)
            {
                MessageForm message = (MessageForm)Application.OpenForms[formName];
                
                if (formIndex != (int)MessageStyle.MessageForm_RSS)
                {
                    message.MessageClose();
                }
                else
                {
                    message.SetText(strContent, strTitle, formName);
                    return;
                }
            }

            // Times are in milliseconds. 10000 is 10 seconds and 86400000 is 24 hours. Every other
            // kind gets 5 seconds.
            switch (formIndex)
            {
                case (int)MessageStyle.MessageForm_InstalledAgent:
                    msgform.StayTime = 10000;
                    break;
                case (int)MessageStyle.MessageForm_RSS:
                    msgform.StayTime = 86400000;
                    break;
                case (int)MessageStyle.MessageForm_CheckUpdate:
                    msgform.StayTime = 86400000;
                    break;
                default:
                    msgform.StayTime = 5000;
                    break;
            }
            msgform.SetText(strContent, strTitle,formName);
            msgform.ScrollShow();

        }

        /// <summary>
        /// 
        /// 函 数 名：SetText(String strContent, String strTitle, Int32 formIndex)
        /// 概   要  ： 设置窗体消息提醒
        /// <param name="strContent">Name: strContent = Default: None;Meno: 窗体内容;</param>
        /// <param name="strTitle">Name: strTitle = Default: None;Meno: 窗体参数;</param>
        /// <param name="formIndex">Name: formIndex = Default: None;Meno: 窗体类型;</param>
        /// 
        /// </summary> 
        public void SetText(string strContent, string strTitle, int formIndex)
        {

            // Only an open news notice is changed. Any other index, or no open form, leaves
            // everything as it is.
            string formName = "MessageForm" + formIndex.ToString();
            MessageForm msgform = new MessageForm(ref messageForm);
            if (formIndex != 0 && Application.OpenForms[formName] != null)
            {
                MessageForm message = (MessageForm)Application.OpenForms[formName];
                
                if (formIndex == (int)MessageClass.MessageStyle.MessageForm_RSS)
                {
                    message.SetText(strContent, strTitle, formName);
                }
            }            
        }

        /// <summary>
        /// 
        /// 函 数 名：TimerClose(Int32 formIndex, Int32 timer)
        /// 概   要  ： 关闭窗体消息提醒
        /// <param name="formIndex">Name: formIndex = Default: None;Meno: 窗体类型;</param>
        /// <param name="timer">Name: timer = Default: None;Meno: 延时时间;</param>
        /// 
        /// </summary> 
        public void TimerClose(int formIndex, int timer)
        {

            string formName = "MessageForm" + formIndex.ToString();
            MessageForm msgform = new MessageForm(ref messageForm);
            // Index 0 is ignored, and so is a kind with no open form.
            if (formIndex != 0 && Application.OpenForms[formName] != null)
            {
                MessageForm message = (MessageForm)Application.OpenForms[formName];
                // A timer of 0 closes the notice at once. Any other value goes to
                // MessageCloseForTimer as the delay.
                if (timer == 0)
                {
                    message.MessageClose();
                }
                else
                {
                    message.MessageCloseForTimer(timer);
                }
            }
        }
    }
}
