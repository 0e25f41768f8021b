/*
 * Appends a timestamped error entry to a per-day text log, creating the folder when needed, and
 * reports success as a bool instead of throwing.
 */
using System;
using System.IO;

namespace LoggingErrorMessage
{
    public static class LoggingErrorMessage
    {
        public static bool WriteErrorLog(string path, string errorFileName, string strErrorModule, string strErrorMesg)
        {
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // The date suffix gives one file per day: a name "app" becomes "app_" followed by
                // eight date digits.
                errorFileName = errorFileName + "_" + string.Format("{0:yyyyMMdd}", DateTime.Now);
                path = path + Path.DirectorySeparatorChar + errorFileName + ".txt";
                // Append mode creates the file when it is absent and otherwise adds to its end.
                FileStream FS = new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.Write);
                StreamWriter WR = new StreamWriter(FS);
                try
                {
                    WR.WriteLine("Error Message At " + string.Format("{0:dd-MM-yyyy HH:mm}", DateTime.Now));
                    WR.WriteLine(strErrorModule + ": ");
                    WR.WriteLine(strErrorMesg);
                    WR.WriteLine("");
                    WR.WriteLine("--------------------------------------------------------------------------------");
                    WR.Close();
                }
                catch
                {
                    // A failed write still closes the writer and underlying stream before
                    // returning false.
                    WR.Close();
                    return false;
                }
                return true;
            }
            catch
            {
                // Any failure creating the folder or opening the file also yields false.
                return false;
            }
        }
    }
}
