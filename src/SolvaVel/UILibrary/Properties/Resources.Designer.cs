namespace SolvaVel.UILibrary.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal Resources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SolvaVel.UILibrary.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static System.Drawing.Bitmap AddImage {
            get {
                object obj = ResourceManager.GetObject("AddImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Back {
            get {
                object obj = ResourceManager.GetObject("Back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap backgroud_blank {
            get {
                object obj = ResourceManager.GetObject("backgroud_blank", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap background_empty {
            get {
                object obj = ResourceManager.GetObject("background_empty", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap background_left_right {
            get {
                object obj = ResourceManager.GetObject("background_left_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap background_white {
            get {
                object obj = ResourceManager.GetObject("background_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap background_white_small {
            get {
                object obj = ResourceManager.GetObject("background_white_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap BottomPanel_Background {
            get {
                object obj = ResourceManager.GetObject("BottomPanel_Background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn {
            get {
                object obj = ResourceManager.GetObject("btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_d {
            get {
                object obj = ResourceManager.GetObject("btn_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_h {
            get {
                object obj = ResourceManager.GetObject("btn_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btnRed {
            get {
                object obj = ResourceManager.GetObject("btnRed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btnRed_d {
            get {
                object obj = ResourceManager.GetObject("btnRed_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btnRed_h {
            get {
                object obj = ResourceManager.GetObject("btnRed_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap button1 {
            get {
                object obj = ResourceManager.GetObject("button1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap button1_d {
            get {
                object obj = ResourceManager.GetObject("button1_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap button1_h {
            get {
                object obj = ResourceManager.GetObject("button1_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap button2 {
            get {
                object obj = ResourceManager.GetObject("button2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap button2_d {
            get {
                object obj = ResourceManager.GetObject("button2_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap button2_d1 {
            get {
                object obj = ResourceManager.GetObject("button2_d1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap button2_h {
            get {
                object obj = ResourceManager.GetObject("button2_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap button2_h1 {
            get {
                object obj = ResourceManager.GetObject("button2_h1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap button21 {
            get {
                object obj = ResourceManager.GetObject("button21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap buttonplay {
            get {
                object obj = ResourceManager.GetObject("buttonplay", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap buttonplay_d {
            get {
                object obj = ResourceManager.GetObject("buttonplay_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap buttonplay_h {
            get {
                object obj = ResourceManager.GetObject("buttonplay_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap buttonstop {
            get {
                object obj = ResourceManager.GetObject("buttonstop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap buttonstop_d {
            get {
                object obj = ResourceManager.GetObject("buttonstop_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap buttonstop_h {
            get {
                object obj = ResourceManager.GetObject("buttonstop_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap CallButton {
            get {
                object obj = ResourceManager.GetObject("CallButton", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap CallButton_d {
            get {
                object obj = ResourceManager.GetObject("CallButton_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap CallButton_h {
            get {
                object obj = ResourceManager.GetObject("CallButton_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap CallButtonR {
            get {
                object obj = ResourceManager.GetObject("CallButtonR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap CallButtonR_d {
            get {
                object obj = ResourceManager.GetObject("CallButtonR_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap CallButtonR_h {
            get {
                object obj = ResourceManager.GetObject("CallButtonR_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ClogBtndn_Port {
            get {
                object obj = ResourceManager.GetObject("ClogBtndn_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ClogBtnup_Port {
            get {
                object obj = ResourceManager.GetObject("ClogBtnup_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap close {
            get {
                object obj = ResourceManager.GetObject("close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap close_d {
            get {
                object obj = ResourceManager.GetObject("close_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap close_d1 {
            get {
                object obj = ResourceManager.GetObject("close_d1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap close_h {
            get {
                object obj = ResourceManager.GetObject("close_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap close_h1 {
            get {
                object obj = ResourceManager.GetObject("close_h1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap close1 {
            get {
                object obj = ResourceManager.GetObject("close1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ContactBtndn_Port {
            get {
                object obj = ResourceManager.GetObject("ContactBtndn_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ContactBtnup_Port {
            get {
                object obj = ResourceManager.GetObject("ContactBtnup_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Cut {
            get {
                object obj = ResourceManager.GetObject("Cut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Dialer_BkgdP {
            get {
                object obj = ResourceManager.GetObject("Dialer_BkgdP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap EraseBtndn_Port {
            get {
                object obj = ResourceManager.GetObject("EraseBtndn_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap EraseBtnup_Port {
            get {
                object obj = ResourceManager.GetObject("EraseBtnup_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap f_ButtonBg {
            get {
                object obj = ResourceManager.GetObject("f_ButtonBg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap f_Favorite {
            get {
                object obj = ResourceManager.GetObject("f_Favorite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap f_goto {
            get {
                object obj = ResourceManager.GetObject("f_goto", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap f_Refresh {
            get {
                object obj = ResourceManager.GetObject("f_Refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap f_Up {
            get {
                object obj = ResourceManager.GetObject("f_Up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap f_UpLoad {
            get {
                object obj = ResourceManager.GetObject("f_UpLoad", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap FlipX {
            get {
                object obj = ResourceManager.GetObject("FlipX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap FlipY {
            get {
                object obj = ResourceManager.GetObject("FlipY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Forward {
            get {
                object obj = ResourceManager.GetObject("Forward", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static byte[] hand_01 {
            get {
                object obj = ResourceManager.GetObject("hand_01", resourceCulture);
                return ((byte[])(obj));
            }
        }
        internal static byte[] hand_02 {
            get {
                object obj = ResourceManager.GetObject("hand_02", resourceCulture);
                return ((byte[])(obj));
            }
        }
        internal static System.Drawing.Bitmap HH_grand_mail {
            get {
                object obj = ResourceManager.GetObject("HH_grand_mail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap HH_HOME_0 {
            get {
                object obj = ResourceManager.GetObject("HH_HOME_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap HH_HOME_1 {
            get {
                object obj = ResourceManager.GetObject("HH_HOME_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap HH_HOME_2 {
            get {
                object obj = ResourceManager.GetObject("HH_HOME_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap HH_HOME_3 {
            get {
                object obj = ResourceManager.GetObject("HH_HOME_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap HH_HOME_4 {
            get {
                object obj = ResourceManager.GetObject("HH_HOME_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap HH_HOME_5 {
            get {
                object obj = ResourceManager.GetObject("HH_HOME_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap HH_HOME_6 {
            get {
                object obj = ResourceManager.GetObject("HH_HOME_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap HH_HOME_7 {
            get {
                object obj = ResourceManager.GetObject("HH_HOME_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap HH_HOME_8 {
            get {
                object obj = ResourceManager.GetObject("HH_HOME_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap HH_HOME_9 {
            get {
                object obj = ResourceManager.GetObject("HH_HOME_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap HH_HOME_colon {
            get {
                object obj = ResourceManager.GetObject("HH_HOME_colon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap History_More {
            get {
                object obj = ResourceManager.GetObject("History_More", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Item_Selected {
            get {
                object obj = ResourceManager.GetObject("Item_Selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Item_Selected_MobileShow {
            get {
                object obj = ResourceManager.GetObject("Item_Selected_MobileShow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap maximize {
            get {
                object obj = ResourceManager.GetObject("maximize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap maximize_d {
            get {
                object obj = ResourceManager.GetObject("maximize_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap maximize_d1 {
            get {
                object obj = ResourceManager.GetObject("maximize_d1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap maximize_h {
            get {
                object obj = ResourceManager.GetObject("maximize_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap maximize_h1 {
            get {
                object obj = ResourceManager.GetObject("maximize_h1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap maximize1 {
            get {
                object obj = ResourceManager.GetObject("maximize1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap minimize {
            get {
                object obj = ResourceManager.GetObject("minimize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap minimize_d {
            get {
                object obj = ResourceManager.GetObject("minimize_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap minimize_d1 {
            get {
                object obj = ResourceManager.GetObject("minimize_d1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap minimize_h {
            get {
                object obj = ResourceManager.GetObject("minimize_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap minimize_h1 {
            get {
                object obj = ResourceManager.GetObject("minimize_h1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap minimize1 {
            get {
                object obj = ResourceManager.GetObject("minimize1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Mobile_WM {
            get {
                object obj = ResourceManager.GetObject("Mobile_WM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap NmBtn0dn_Port {
            get {
                object obj = ResourceManager.GetObject("NmBtn0dn_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap NmBtn0up_Port {
            get {
                object obj = ResourceManager.GetObject("NmBtn0up_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap NmBtn1dn_Port {
            get {
                object obj = ResourceManager.GetObject("NmBtn1dn_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap NmBtn1up_Port {
            get {
                object obj = ResourceManager.GetObject("NmBtn1up_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap NmBtn2dn_Port {
            get {
                object obj = ResourceManager.GetObject("NmBtn2dn_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap NmBtn2up_Port {
            get {
                object obj = ResourceManager.GetObject("NmBtn2up_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap NmBtn3dn_Port {
            get {
                object obj = ResourceManager.GetObject("NmBtn3dn_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap NmBtn3up_Port {
            get {
                object obj = ResourceManager.GetObject("NmBtn3up_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap NmBtn4dn_Port {
            get {
                object obj = ResourceManager.GetObject("NmBtn4dn_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap NmBtn4up_Port {
            get {
                object obj = ResourceManager.GetObject("NmBtn4up_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap NmBtn5dn_Port {
            get {
                object obj = ResourceManager.GetObject("NmBtn5dn_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap NmBtn5up_Port {
            get {
                object obj = ResourceManager.GetObject("NmBtn5up_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap NmBtn6dn_Port {
            get {
                object obj = ResourceManager.GetObject("NmBtn6dn_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap NmBtn6up_Port {
            get {
                object obj = ResourceManager.GetObject("NmBtn6up_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap NmBtn7dn_Port {
            get {
                object obj = ResourceManager.GetObject("NmBtn7dn_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap NmBtn7up_Port {
            get {
                object obj = ResourceManager.GetObject("NmBtn7up_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap NmBtn8dn_Port {
            get {
                object obj = ResourceManager.GetObject("NmBtn8dn_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap NmBtn8up_Port {
            get {
                object obj = ResourceManager.GetObject("NmBtn8up_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap NmBtn9dn_Port {
            get {
                object obj = ResourceManager.GetObject("NmBtn9dn_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap NmBtn9up_Port {
            get {
                object obj = ResourceManager.GetObject("NmBtn9up_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap None {
            get {
                object obj = ResourceManager.GetObject("None", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap NoneBtndn_Port {
            get {
                object obj = ResourceManager.GetObject("NoneBtndn_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap NoneBtnup_Port {
            get {
                object obj = ResourceManager.GetObject("NoneBtnup_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap OpenFile {
            get {
                object obj = ResourceManager.GetObject("OpenFile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap OpenFile_d {
            get {
                object obj = ResourceManager.GetObject("OpenFile_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap OpenFile_h {
            get {
                object obj = ResourceManager.GetObject("OpenFile_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap paste {
            get {
                object obj = ResourceManager.GetObject("paste", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap PoundBtndn_Port {
            get {
                object obj = ResourceManager.GetObject("PoundBtndn_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap PoundBtnup_Port {
            get {
                object obj = ResourceManager.GetObject("PoundBtnup_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap preview_backgroud {
            get {
                object obj = ResourceManager.GetObject("preview_backgroud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap RealSize {
            get {
                object obj = ResourceManager.GetObject("RealSize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Remove {
            get {
                object obj = ResourceManager.GetObject("Remove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Restore {
            get {
                object obj = ResourceManager.GetObject("Restore", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap RingtonesPanelBackGround {
            get {
                object obj = ResourceManager.GetObject("RingtonesPanelBackGround", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap RotateLeft {
            get {
                object obj = ResourceManager.GetObject("RotateLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap RotateRight {
            get {
                object obj = ResourceManager.GetObject("RotateRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap SaveFile {
            get {
                object obj = ResourceManager.GetObject("SaveFile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap SaveFile_d {
            get {
                object obj = ResourceManager.GetObject("SaveFile_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap SaveFile_h {
            get {
                object obj = ResourceManager.GetObject("SaveFile_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap search {
            get {
                object obj = ResourceManager.GetObject("search", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap searchmore {
            get {
                object obj = ResourceManager.GetObject("searchmore", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap SelectAll {
            get {
                object obj = ResourceManager.GetObject("SelectAll", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap SelectAll1 {
            get {
                object obj = ResourceManager.GetObject("SelectAll1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap SelectInv {
            get {
                object obj = ResourceManager.GetObject("SelectInv", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap SelectMove {
            get {
                object obj = ResourceManager.GetObject("SelectMove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap SelectNone {
            get {
                object obj = ResourceManager.GetObject("SelectNone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap StarBtndn_Port {
            get {
                object obj = ResourceManager.GetObject("StarBtndn_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap StarBtnup_Port {
            get {
                object obj = ResourceManager.GetObject("StarBtnup_Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap SuitSize {
            get {
                object obj = ResourceManager.GetObject("SuitSize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap tab_h {
            get {
                object obj = ResourceManager.GetObject("tab_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap tab_NoSelected {
            get {
                object obj = ResourceManager.GetObject("tab_NoSelected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap tab_Selected_png {
            get {
                object obj = ResourceManager.GetObject("tab_Selected_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ZoomIn {
            get {
                object obj = ResourceManager.GetObject("ZoomIn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ZoomIn_d {
            get {
                object obj = ResourceManager.GetObject("ZoomIn_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ZoomIn_h {
            get {
                object obj = ResourceManager.GetObject("ZoomIn_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ZoomOut {
            get {
                object obj = ResourceManager.GetObject("ZoomOut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ZoomOut_d {
            get {
                object obj = ResourceManager.GetObject("ZoomOut_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ZoomOut_h {
            get {
                object obj = ResourceManager.GetObject("ZoomOut_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
