/*
 * User-facing texts that the main form passes to Util.ShowAlert; the fields are static and not
 * readonly, so code may reassign them.
 */
namespace TORTEZA.PrinoVex.Recovery.ThunderbirdStoreLocator.UI
{
    class Messages
    {
        internal static string ANOTHER_APP_RUNNING_INFO = "Application is running.Can not open another instance of application."; 
        internal static string SELECT_FILE_TO_COPY = "Please select files to copy.";
        internal static string COPY_COMPLETE = "Copying of files completed.";
        /// <summary>
        /// Shown instead of COPY_COMPLETE when any file failed, even if Stop ended the copy.
        /// </summary>
        internal static string COPY_FAILED = "Some files could not be copied. Please see the log file for details.";
        internal static string SAVE_AS_CSV_SUCCESSFULL = "CSV file saved successfully.";
        internal static string CLOSE_CONFIRM = "Are you sure you want to close the application ?";
        internal static string PURCHASE_FULL_VERSION = "This is demo version. Please pruchase full version to copy.";
    }
}
