public partial class Admin_SystemSet_Registered_Treaty {
    protected global::FredCK.FCKeditorV2.FCKeditor FCKeditor1;
}
