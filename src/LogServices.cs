/*
 * Appends timestamped lines to a file named by logName in the local application data folder, doing
 * nothing unless the current ParseClient configuration is in test mode.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Parse.Internal
{
    public class LogServices
    {
        private string logName = "DebugLog";

        public LogServices()
        {
        }

        public void AppendFile(string logText)
        {
            AppendFile(logText, false);
        }

        public void AppendFile(string logText, bool IsNew)
        {
            if (ParseClient.CurrentConfiguration.IsTest)
            {
                String fileName = GetFilePath(Environment.SpecialFolder.LocalApplicationData, logName);

                var lines = new List<string>
                {
                    "(" + DateTime.Now + ") " + logText
                };

                // Text of 130000 characters or more is dropped without being written.
                if (logText.Length < 130000)
                {
                    try
                    {
                        // AppendAllLines creates the file when it is absent; any exception is
                        // caught and discarded, so a failed write does not reach the caller.
                        File.AppendAllLines(fileName, lines);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Retrieve the full path to the file
        /// </summary>
        private string GetFilePath(Environment.SpecialFolder folder, string filename)
        {
            // Outside test mode the path is empty, but AppendFile checks test mode before calling,
            // so it gets the full path.
            if (ParseClient.CurrentConfiguration.IsTest)
            {
                return Path.Combine(Environment.GetFolderPath(folder), filename);
            }
            else return "";
        }
    }
}
