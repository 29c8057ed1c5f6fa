/*
 * Holds the interface texts of the recovery views as public static strings, each set once when the
 * class is first used. Most are looked up through one shared Installation instance by a
 * slash-separated key, with an English text passed alongside. The rest are plain literals. Several
 * are composite format masks with numbered placeholders, and some carry & access keys or <br>
 * markup.
 */
namespace WELVATOR
{
    public class UGStrings
    {
        /// <summary>
        /// Must stay declared above every field that uses it: static field initializers run in
        /// textual order, so a field placed earlier would call Resource on a null reference and
        /// fail type initialization.
        /// </summary>
        private static belrara.Installation Inst = new belrara.Installation(System.Windows.Forms.Application.ExecutablePath, false); 
        
        /// <summary>
        /// Each value is read once, when the class is first touched, and kept in a plain public
        /// static field; nothing here reads it again, and any code may overwrite it.
        /// </summary>
        public static string ReadyText = Inst.Resource("App/UG/ReadyText", "Ready");
        public static string NodeCanceledText = Inst.Resource("App/UG/NodeCanceledText", "Canceled");
        public static string ProcessingText = Inst.Resource("App/UG/ProcessingText", "Processing");
        public static string NdrText = Inst.Resource("App/UG/NdrText", "No data to recover detected");
        public static string SplashText = Inst.Resource("App/UG/SplashText", "Detecting available data sources... Please wait.");
        public static string StGetPartText = Inst.Resource("App/UG/StGetPartText", "Getting partition information...");
        public static string StGetFileText = Inst.Resource("App/UG/StGetFileText", "Getting file information...");
        public static string StGetItemsText = Inst.Resource("App/UG/StGetItemsText", "Getting node items...");
        public static string StCloseEngText = Inst.Resource("App/UG/StCloseEngText", "Shutting Down Engines...");
        public static string SiteUrl = Inst.Resource("App/UG/SiteUrl", "http://www.filerescue.example/");
        public static string NdrFormText = Inst.Resource("App/UG/NdrFormText", "No data to recover detected.\n\nWant a professional second opinion by a data \nrecovery expert? Order a paid file review at:");
        /// <summary>
        /// Placeholders are filled in argument order, so 120 and 87 give "Total files: 120,
        /// Recovered files: 87".
        /// </summary>
        public static string SilentCntMask = Inst.Resource("App/UG/SilentCntMask", "Total files: {0}, Recovered files: {1}");
        public static string CntMask = Inst.Resource("App/UG/CntMask", "Selected: {0} nodes, {1} items");
        /// <summary>
        /// {0:d2} pads to two digits and accepts only integer arguments: hours 1, minutes 5 and
        /// seconds 9 give 01:05:09, while a double argument throws FormatException.
        /// </summary>
        public static string SilentRecTime = Inst.Resource("App/UG/SilentRecTime", "<br>File recovery time: {0:d2}:{1:d2}:{2:d2}<br><br>");
        public static string SilentSelAnotherFile = Inst.Resource("App/UG/SilentSelAnotherFile", "<br>Click {0} button to process another file<br><br>");
        public static string SilentCancelText = Inst.Resource("App/UG/SilentCancelText", "<br><br> Recovery cancelled by user <br>");
        public static string ExitFormText = Inst.Resource("App/UG/ExitFormText", "Some actions are in progress. Exit anyway?");
        public static string ExitFormCaption = Inst.Resource("App/UG/ExitFormCaption", "Confirm Exit");
        //this string is not multilingual
        public static string InvalidDateFormatText = "Invalid date submitted.\nPlease use the dd.mm.yyyy format (from 01.01.1980 to current date)";

        public static string SearchIn = Inst.Resource("App/UG/SearchIn", "Search in: ");
        /// <summary>
        /// The &amp; marks the access key, so &amp;OK underlines O and answers to Alt+O;
        /// Sear&amp;ch uses C.
        /// </summary>
        public static string OKText = Inst.Resource("App/UG/OK", "&OK");
        public static string CancelText = Inst.Resource("App/UG/Cancel", "&Cancel");
        public static string bStartSearchText = Inst.Resource("App/UG/StartSearch", "Start Sear&ch");
        public static string bStartNewSearchText = Inst.Resource("App/UG/StartNewSearch", "Start New Sear&ch");
        public static string bStopSearchText = Inst.Resource("App/UG/StopSearch", "Stop Sear&ch");
        public static string bMarkAllText = Inst.Resource("App/UG/MarkAll", "&Mark All");
        public static string bUnMarkAllText = Inst.Resource("App/UG/UnmarkAll", "Un&mark All");
        public static string EntireDbText = Inst.Resource("App/UG/EntireDB","Entire database");
        public static string RecoveringFileText = Inst.Resource("App/UG/RecoveringFileText", "Recovering file: {0} <br>");
        public static string PathTooLongText = Inst.Resource("App/UG/PathTooLongText", "Length of the path to file is more than 220 symbols total. Recovery is impossible until the file is renamed/moved so that the path length is less than 220 symbols.");
        public static string OutputPathTooLong = Inst.Resource("App/Resources/ui/Errors/PathTooLong", "Length of the output path for file is more than 260 symbols total. Recovery is impossible until the file is renamed/moved so that the output path length is less than 260 symbols.");
        /// <summary>
        /// The key includes Inst.CurrentProduct, so this text is looked up per product, unlike the
        /// other keys.
        /// </summary>
        public static string StatusCancelText = Inst.Resource("App/Resources/DllStrings/" + Inst.CurrentProduct + "/UG/StatusCancelText", "Ready (file opened partially)");
        /// <summary>
        /// From here on the values bypass Resource, so they stay in English whatever the
        /// installation provides.
        /// </summary>
        public static string IndexingStatus = "Indexing...";

        public static string SortByMatch = "Sort by match";
        public static string SortByDate = "Sort by date";

        /// <summary>
        /// Example: 1, 50 and 120 give "Matches 1 to 50 of 120".
        /// </summary>
        public static string SearchMatchesMask = @"Matches {0} to {1} of {2}";

        public static string SortAscHint = "Sort ascending";
		public static string SortDescHint = "Sort descending";
        
        public static string FoundMatchesMask = @"Found {0} matches";
        public static string IndexingInProgress = "Database indexing is still in progress, search results may be incomplete.\nAre you sure you wish to continue?";
        public static string OpenInNewTab = "Open in new tab";
    }
}
