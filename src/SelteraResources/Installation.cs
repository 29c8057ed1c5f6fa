/*
 * Groups the interface texts by screen into static classes whose properties each call Resource on
 * one shared Installation, passing a slash-separated key path and an English fallback. Nothing is
 * cached in these properties, so every read performs a fresh lookup. A few properties return fixed
 * literals and never consult the lookup. Every class other than General reaches the Installation
 * through General.Inst, so General's static initializer runs before any text is produced.
 */
using System.IO;
using System.Windows.Forms;
using System.Resources;


namespace SelteraResources
{
    internal static class General
    {
        /// <summary>
        /// Created once, on first use of General, from the running executable's path; an exception
        /// thrown here surfaces as a TypeInitializationException on every later access to General
        /// or to any class that goes through Inst.
        /// </summary>
        private static belrara.Installation _inst = new belrara.Installation(Application.ExecutablePath, false);
        public static belrara.Installation Inst { get { return _inst; } }
        public static string Tip { get { return _inst.Resource("App/Resources/ui/General/Tip", "Tip: "); } }
        public static string Warning { get { return _inst.Resource("App/Resources/ui/General/Warning", "Warning: "); } }
        public static string Error { get { return _inst.Resource("App/Resources/ui/General/Error", "Error: "); } }
        public static string CompanyName { get { return _inst.Resource("App/CompanyName", "TorviBex"); } }
        /// <summary>
        /// Unlike CompanyName above, these two are constant strings that no translation can change.
        /// </summary>
        public static string TorviBex { get { return "TorviBex"; } }
        public static string Pritabex { get { return "Pritabex"; } }
        public static string OpenFileDialogTitle { get { return _inst.Resource("App/Resources/ui/General/OpenFileDialogTitle", "Open"); } }
        public static string FolderDialogTitle { get { return _inst.Resource("App/Resources/ui/General/FolderDialogTitle", "Select destination folder"); } }
    }

    internal static class FolderBrowser
    {
        public static string AddSubfolders { get { return General.Inst.Resource("App/Resources/ui/FolderBrowser/AddSubfolders", "Add &subfolders"); } }
        public static string FilesOfType { get { return General.Inst.Resource("App/Resources/ui/FolderBrowser/FilesOfType", "Files of type: "); } }
    }

    internal static class Wizard
    {
        /// <summary>
        /// An ampersand marks the following letter as the control's access key, so "&amp;Done"
        /// shows an underlined D and responds to Alt+D.
        /// </summary>
        public static string Done { get { return General.Inst.Resource("App/Resources/ui/Wizard/Footer/Done", "&Done"); } }
        public static string Finish { get { return General.Inst.Resource("App/Resources/ui/Wizard/Footer/Finish", "Fi&nish"); } }
        public static string Next { get { return General.Inst.Resource("App/Resources/ui/Wizard/Footer/Next", "&Next"); } }
        public static string Start { get { return General.Inst.Resource("App/Resources/ui/Wizard/Footer/Start", "St&art"); } }

        public static string SarExecuting { get { return General.Inst.Resource("App/Resources/ui/Wizard/sar_panels/pReport/Executing", "Executing..."); } }
        public static string SarDone { get { return General.Inst.Resource("App/Resources/ui/Wizard/sar_panels/pReport/Done", "Done"); } }
        public static string OlrLoadingNodeText { get { return General.Inst.Resource("App/Resources/DllStrings/olr/LoadingNodeText", "Loading..."); } }
    }

    internal static class CommandLine
    {
        public static string PressAnyKey { get { return General.Inst.Resource("App/Resources/CommandLine/Messages/PressAnyKey", "Press any key to quit..."); } }
    }

    internal static class About
    {
        /// <summary>
        /// Uses the file-dialog filter syntax of a description, a pipe, then the pattern; it is not
        /// looked up, so it is never translated.
        /// </summary>
        public static string FileFilter { get { return "Zip Archive (*.zip)|*.zip"; } }

        public static string Diagnostics { get { return General.Inst.Resource("App/Resources/About/Diagnostics", "Diagnostics..."); } }
    }

    internal static class Warnings
    {
        /// <summary>
        /// {0} is a composite-format placeholder, so callers fill it with string.Format, and a
        /// translated text needs the same placeholder to show the count.
        /// </summary>
        public static string NeedCheckRecoveryProductNote { get { return General.Inst.Resource("App/Resources/ui/Wizard/panels/pFiles/NeedCheckRecoveryProductNote", "Warning: {0} products support this extension. Please check if the product was detected correctly."); } }
        public static string NeedCheckRecoveryProductMsg { get { return General.Inst.Resource("App/Resources/ui/Wizard/panels/pFiles/NeedCheckRecoveryProductMsg", "Some files may be recovered with more than one product. Please check if the product was detected correctly and change it if needed."); } }

        public static string ProductNotDetectedNote { get { return General.Inst.Resource("App/Resources/ui/Wizard/panels/pFiles/ProductNotDetectedNote", "Warning: Product was not detected. File will not be processed in recovery."); } }
    }
}
