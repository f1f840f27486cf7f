using TORVODEX.Shared.Extensions;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;

namespace TORVODEX.Shared.Helpers {
    /// <summary>
    /// Helper class to fetch System spcific information
    /// </summary>
    public class SystemHelper {

        /// <summary>
        /// Tries the AppDomain base directory first, then the entry assembly's file location, and
        /// returns that path's directory part. It returns an empty string when neither is
        /// available.
        /// </summary>
        public static string StartupPath {
            get {
                string startUpPath = string.Empty;

                string entryLocation = string.Empty;

                try {                    
                    entryLocation = AppDomain.CurrentDomain.BaseDirectory;
                } catch (Exception) {
                    entryLocation = string.Empty;
                }

                if (string.IsNullOrEmpty(entryLocation)) {
                    try {                      
                        entryLocation = Assembly.GetEntryAssembly()?.Location;
                    } catch (Exception) {
                        entryLocation = string.Empty;
                    }
                }

                if (!string.IsNullOrEmpty(entryLocation)) {
                    // Path.GetDirectoryName drops the last segment. A base directory such as
                    // "C:\App\" ends with a separator and yields "C:\App", and an assembly path
                    // such as "C:\App\Run.exe" also yields "C:\App".
                    startUpPath = Path.GetDirectoryName(entryLocation);
                }
                return startUpPath;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is duplicate process.
        /// </summary>
        public static bool IsDuplicateProcess {
            // A match needs the same process name, the same session, a different Id and an equal
            // ProductVersion, so a copy in another session or of another version does not count.
            // Reading another process's MainModule can throw, and that exception is not caught
            // here.
            get {
                Process[] runningProcesses = null;
                bool     isProcessDuplicate = false;
                using (Process currentProcess = Process.GetCurrentProcess()) {
                    runningProcesses = Process.GetProcessesByName(currentProcess.ProcessName);
                    // if is more than one, it already running
                    if (runningProcesses.Length > 1) {
                        foreach (Process process in runningProcesses) {
                            if (process.SessionId == currentProcess.SessionId
                                && process.Id != currentProcess.Id 
                                && process.MainModule.FileVersionInfo.ProductVersion.Equals(currentProcess.MainModule.FileVersionInfo.ProductVersion)) {
                                isProcessDuplicate = true;
                                break;
                            }
                        }
                    }
                }
                return isProcessDuplicate;
            }
        }
       

        public static bool IsProcessRunning(string processName) {
            // Counts every process with that name, including the caller itself when the names
            // match.
            return Process.GetProcessesByName(processName).Count() > 0;
        }

        public static Process GetProcessByName(string processName) {
            // Returns the first match in the order the platform lists processes, or null when
            // there is none.
            return Process.GetProcessesByName(processName).FirstOrDefault();
        }

        /// <summary>
        /// Gets a value indicating whether this instance is development environment.
        /// </summary>
        public static bool IsDevEnvironment {
            get {                
                // True when a designer is loading the code or a debugger is attached. Otherwise
                // the answer depends only on whether the process name contains "devenv".
                bool isInDesignMode = System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime
									  || System.Diagnostics.Debugger.IsAttached;
                if (!isInDesignMode) {
                    using (Process process = Process.GetCurrentProcess()) {
                        return process.ProcessName.ToLowerInvariant().Contains("devenv");
                    }
                }                
                return isInDesignMode;
            }
        }

        /// <summary>
        /// Returns the Machine Name - Example MachineName
        /// </summary>
        public static string MachineName {
            get {
                // Any exception while reading the environment yields an empty string; UserName
                // below follows the same rule.
                try {
                    return Environment.MachineName;
                } catch (Exception) {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Returns the User Name
        /// </summary>
        public static string UserName {
            get {
                try {
                    return Environment.UserName;
                } catch (Exception) {
                    return string.Empty;
                }
            }
        }

        public static IPEndPoint ParseIPAddress(string ipAddress) {
            IPEndPoint endPoint         = null;
            string     regExpForIp      = "(:)";
            string[]   ipAndPort        = null;
            string     extractedIp      = string.Empty;
            int        extractedintPort = 0;
            try {
                if (!string.IsNullOrEmpty(ipAddress)) {
                    ipAndPort = Regex.Split(ipAddress, regExpForIp);
                    if (ipAndPort[0] != null) {
                        extractedIp = ipAndPort[0];
                        if (ipAndPort.Length > 2 && ipAndPort[2] != null) {
                            extractedintPort = ipAndPort[2].ToNullSafeInt(0);
                        }
                    }
                   // An address with more colons, such as IPv6, splits into several pieces, and
                   // only the first reaches IPAddress.Parse. Null or empty input skips this step
                   // and returns null.
                   endPoint = new IPEndPoint(IPAddress.Parse(extractedIp), extractedintPort);
                }
            } catch (Exception) {
               return new IPEndPoint(IPAddress.Parse("127.0.0.0"), 0);
            }
            return endPoint;
        }
    }
}
