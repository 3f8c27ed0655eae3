using System;
using System.IO;

namespace DRARARO_Utils
{
    /// <summary>
    /// Writes errors to the program's log file in the user's application data folder.
    /// </summary>
    public class ErrorLog
    {
        public static string LogFile
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SyroNix", "errors.log"); }
        }

        public void LogError(string code, string message)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
            File.AppendAllText(LogFile, string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}{3}", DateTime.Now, code, message, Environment.NewLine));
        }

        public void LogError(Exception ex)
        {
            LogError(ex.GetType().Name, ex.ToString());
        }
    }
}
