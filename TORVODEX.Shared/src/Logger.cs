/*
 * Sends diagnostic logs and audit records through one NLog logger, and attaches context
 * (connection strings, user, transaction and entity IDs, caller member and source file) as event
 * properties that the configured targets can read. Every Log overload ends in the level-based Log
 * method, and every AuditTrail overload ends in the seven-argument AuditTrail. Both catch and
 * discard failures that happen while they gather context or write the event.
 * EmailUnhandledException builds an HTML report with CreateExceptionText and FormatException and
 * passes it to EmailHelper. GetLogDirectory reads the active NLog configuration to find the folder
 * a file target writes to, and returns an empty string on any failure.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Helpers;
using TORVODEX.Shared.Managers;
using NLog;
using NLog.Targets;
using NLog.Targets.Wrappers;

namespace TORVODEX.Shared
{
    public class Logger
    {
        /// <summary>
        /// One static NLog logger, named after this class, carries every event this class writes,
        /// so the NLog rules that match that name decide where logs and audits go.
        /// </summary>
        private static readonly NLog.Logger _logger = LogManager.GetCurrentClassLogger();

        #region Methods - Public

        /// <summary>
        /// Logs at Debug. The compiler fills in the caller attributes at the call site, and they
        /// are passed on explicitly so the event names the original caller and not this wrapper.
        /// </summary>
        public static void Log(string message, [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "")
        {
            Log(LoggerLevel.Debug, message, null, null, memberName, filePath);
        }

        /// <summary>
        /// Logs at Error with the exception in the plain-exception slot, so its full ToString
        /// becomes the StackTrace property.
        /// </summary>
        public static void Log(string message, Exception ex, [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "")
        {
            Log(LoggerLevel.Error, message, ex, null, memberName, filePath);
        }

        /// <summary>
        /// Passes the aggregate in its own slot so the main method can list every inner exception
        /// instead of a single one.
        /// </summary>
        public static void Log(string message, AggregateException aggregateException, [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "")
        {
            Log(LoggerLevel.Error, message, null, aggregateException, memberName, filePath);
        }

        /// <summary>
        /// Does the real work for all Log overloads. It maps the level, copies context values into
        /// properties with a length cap on each, attaches exception details, and hands the event to
        /// NLog.
        /// </summary>
        public static void Log(LoggerLevel level, string message, Exception ex = null, AggregateException aggregateException = null, [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "")
        {
            var logMessage = new LogEventInfo();
            string appUsername = string.Empty;
            string transactionID = string.Empty;
            string entityID = string.Empty;

            logMessage.TimeStamp = DateTime.UtcNow;

            // A LoggerLevel value not listed here leaves the level unassigned by this switch.
            switch (level)
            {
                case LoggerLevel.Info:
                    logMessage.Level = NLog.LogLevel.Info;
                    break;
                case LoggerLevel.Error:
                    logMessage.Level = NLog.LogLevel.Error;
                    break;
                case LoggerLevel.Fatal:
                    logMessage.Level = NLog.LogLevel.Fatal;
                    break;
                case LoggerLevel.Debug:
                    logMessage.Level = NLog.LogLevel.Debug;
                    break;
                case LoggerLevel.Trace:
                    logMessage.Level = NLog.LogLevel.Trace;
                    break;
                case LoggerLevel.Warning:
                    logMessage.Level = NLog.LogLevel.Warn;
                    break;
            }

            // Everything from here on sits in a try with an empty catch. If reading the dynamic
            // context or writing the event fails, that one event is silently lost and the caller
            // continues.
            try
            {
                // Custom variables stored in ContextManager will be added to LogEventInfo
                dynamic props = ContextManager.Current.Dynamic;

                // The log database connection string travels with each event, so a target can take
                // it from the event properties.
                logMessage.Properties["LogDbConnectionString"] = ContextManager.Properties.LogDatabaseConnectionString;

                // Use User.Username if available, otherwise use Username
                if (props.User != null)
                {
                    // A User object takes priority, and its Username is used even when a flat
                    // Username is also present.
                    appUsername = props.User.Username;
                }
                else
                {
                    // The flat Username is used only when there is no User and the value is
                    // non-empty; otherwise appUsername stays an empty string.
                    if (props.Username != null && !string.IsNullOrEmpty(props.Username))
                    {
                        appUsername = props.Username;
                    }
                }

                if (props.TransactionID != null && !string.IsNullOrEmpty(props.TransactionID))
                {
                    transactionID = props.TransactionID;
                }

                if (props.EntityID != null && !string.IsNullOrEmpty(props.EntityID))
                {
                    entityID = props.EntityID;
                }

                // Every string property goes through Truncate with its own limit: 36 for
                // TransactionID, 100 for EntityID, 50 for the rest.
                logMessage.Properties["TransactionID"] = transactionID.Truncate(36);
                logMessage.Properties["EntityID"] = entityID.Truncate(100);
                logMessage.Properties["AppName"] = AppDomain.CurrentDomain.FriendlyName.Truncate(50);
                logMessage.Properties["DeviceName"] = SystemHelper.MachineName.Truncate(50);
                logMessage.Properties["DeviceUsername"] = SystemHelper.UserName.Truncate(50);
                logMessage.Properties["AppUsername"] = appUsername.Truncate(50);
                // Class holds the caller's source file name, not a type name. For example,
                // /src/Orders/OrderService.cs becomes OrderService.cs.
                logMessage.Properties["Class"] = Path.GetFileName(filePath).Truncate(50);
                logMessage.Properties["Method"] = memberName.Truncate(50);

                // Set Exception if available, otherwise get the AggregateException
                if (ex != null)
                {
                    // When both exception arguments are given, the plain exception wins and the
                    // aggregate is ignored.
                    logMessage.Exception = ex;
                    logMessage.Properties["StackTrace"] = ex.ToString();
                }
                else if (aggregateException != null)
                {
                    // The event's Exception is whatever GetBaseException returns, while StackTrace
                    // gets the text for every inner exception.
                    logMessage.Exception = aggregateException.GetBaseException();
                    logMessage.Properties["StackTrace"] = CreateAggregateExceptionText(aggregateException);
                }

                logMessage.Message = message;

                _logger.Log(logMessage);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes an audit for the supplied CRUD operation using existing Logger NLog config
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = ".Truncate is not a SQL query.")]
        public static void AuditTrail(string dbName, int itemType, string itemID, string message)
        {
            // Passes empty device values. Later deviceUsername falls back to
            // SystemHelper.UserName, but deviceName stays empty.
            AuditTrail(dbName, string.Empty, string.Empty, itemType, itemID, message, string.Empty);
        }

        /// <summary>
        /// Writes an audit for the supplied CRUD operation using existing Logger NLog config
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = ".Truncate is not a SQL query.")]
        public static void AuditTrail(string dbName, int itemType, string itemID, string message, string details)
        {
            // Same as the shorter overload, but keeps the caller's details text.
            AuditTrail(dbName, string.Empty, string.Empty, itemType, itemID, message, details);
        }

        /// <summary>
        /// Writes an audit for the supplied CRUD operation using existing Logger NLog config
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = ".Truncate is not a SQL query.")]
        public static void AuditTrail(string dbName, string deviceUsername, string deviceName, int itemType, string itemID, string message, string details)
        {
            // Always writes at Info. Unlike Log, it takes the application user only from
            // ContextManager.Properties and not from the dynamic context.
            var logMessage = new LogEventInfo();
            string appUsername = string.Empty;

            try
            {
                logMessage.TimeStamp = DateTime.UtcNow;
                logMessage.Level = NLog.LogLevel.Info;

                // A caller-supplied device username is kept; only a null or empty one is replaced
                // with the current system user.
                if (string.IsNullOrEmpty(deviceUsername))
                {
                    deviceUsername = SystemHelper.UserName;
                }

                if (ContextManager.Properties.ApplicationUsername != null)
                {
                    appUsername = ContextManager.Properties.ApplicationUsername;
                }

                // Uses the application's database connection string, not the log database one,
                // together with the database name and ID, so audit rows can be tied to the audited
                // database.
                logMessage.Properties["DbConnectionString"] = ContextManager.Properties.DatabaseConnectionString;
                logMessage.Properties["DbName"] = dbName;
                logMessage.Properties["DatabaseID"] = ContextManager.Properties.DatabaseID;
                // These limits (15 and 20) are tighter than the 50 used by Log, so the same
                // machine or user name can appear shorter in audits than in logs.
                logMessage.Properties["DeviceName"] = deviceName.Truncate(15);
                logMessage.Properties["DeviceUsername"] = deviceUsername.Truncate(20);
                logMessage.Properties["AppUsername"] = appUsername.Truncate(20);
                // ItemType is stored as the raw integer, with no conversion or truncation.
                logMessage.Properties["ItemType"] = itemType;
                logMessage.Properties["ItemID"] = itemID.Truncate(36);
                logMessage.Message = message;
                logMessage.Properties["Details"] = details;  // Cannot truncate, we need both sides of the record

                _logger.Log(logMessage);
            }
            catch (Exception ex)
            {
                // Audits cannot impede audited processes
            }
        }

        /// <summary>
        /// Emails exception via SMTP
        /// </summary>
        public static void EmailUnhandledException(string smtpServer, string smtpPort, string smtpUsername, string smtpPassword, string sender, string recipient, string subject, Exception error, byte[] screenshot = null)
        {
            // Sends a high-priority HTML email. The body asks for the screenshot image whenever
            // screenshot bytes are supplied. Exceptions thrown by EmailHelper.Send are not caught
            // here.
            TORVODEX.Shared.Helpers.EmailHelper.Send(new TORVODEX.Shared.Helpers.EmailProperties
            {
                SmtpServer = smtpServer,
                SmtpPort = smtpPort,
                SmtpUsername = smtpUsername,
                SmtpPassword = smtpPassword,
                Sender = sender,
                Recipients = recipient,
                Subject = subject,
                Body = CreateExceptionText(error, (screenshot != null) ? true : false),
                Screenshot = screenshot,
                Priority = MailPriority.High,
                IsHTML = true
            }, false);
        }

        #endregion

        #region Methods - Private

        /// <summary>
        /// Takes an AggregateException and returns a string of all base exceptions the aggregate exception contains
        /// </summary>
        private static string CreateAggregateExceptionText(AggregateException aggregateException)
        {
            var stringBuilder = new StringBuilder();

            // A null aggregate or a null InnerExceptions list yields an empty string.
            if (aggregateException == null || aggregateException.InnerExceptions == null)
            {
                return string.Empty;
            }

            // Each inner exception adds its message, its stack trace and a blank line. For
            // example, two inner exceptions give six lines. Exceptions nested inside each inner
            // one are not expanded.
            foreach (Exception innerException in aggregateException.InnerExceptions)
            {
                stringBuilder.AppendLine(innerException.Message);
                stringBuilder.AppendLine(innerException.StackTrace);
                stringBuilder.AppendLine();
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Generates an html entry of the exception to be emailed
        /// </summary>
        private static string CreateExceptionText(Exception ex, bool hasScreenshot = false)
        {
            string exceptionText = string.Empty;

            try
            {
                // A header between two 40-dash rules lists the entry assembly's name and version,
                // the OS, the machine and user, and the database and application user from
                // ContextManager. The formatted exception comes next. When a screenshot exists, an
                // img tag refers to it by the content ID SCREENSHOT.
                exceptionText = "<p>" + Environment.NewLine +
                                "<pre>" + Environment.NewLine +
                                new string('-', 40) + Environment.NewLine +
                                "Application: " + Assembly.GetEntryAssembly().GetName().Name + Environment.NewLine +
                                "Version: " + Assembly.GetEntryAssembly().GetName().Version.ToString() + Environment.NewLine +
                                "OS: " + Environment.OSVersion.VersionString + Environment.NewLine +
                                "Device User: " + Environment.MachineName + @"\" + Environment.UserName + Environment.NewLine +
                                "Database: " + ContextManager.Properties[PropertyKey.DatabaseName] + Environment.NewLine +
                                "Application User: " + ContextManager.Properties[PropertyKey.ApplicationUsername] + Environment.NewLine +
                                new string('-', 40) + Environment.NewLine +
                                FormatException(ex) + Environment.NewLine +
                                "</pre>" + Environment.NewLine + $"{(hasScreenshot == true ? "<img src='cid:SCREENSHOT'/>" + Environment.NewLine : string.Empty)}" + "</p>";
            }
            catch (Exception cEx)
            {
                // Any failure while building the text replaces the whole body with this fixed
                // message.
                exceptionText = "Error generating exception details";
            }

            return exceptionText;
        }

        /// <summary>
        /// Generates an html <pre> entry of the all sub exceptions relating to the root
        /// </summary>
        private static string FormatException(Exception ex)
        {
            if (ex == null)
            {
                return string.Empty;
            }
            else
            {
                // Recurses down the InnerException chain, and each level wraps its ToString plus
                // the deeper levels in a nested pre block. For example, an exception with one
                // inner exception gives two nested blocks; the chain ends when InnerException is
                // null.
                return "<pre>" + Environment.NewLine + ex.ToString() + Environment.NewLine + FormatException(ex.InnerException) + "</pre>";
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Caller expects a string return")]
        public static string GetLogDirectory(string targetName = "file_log")
        {
            Target target = null;
            FileTarget fileTarget = null;
            WrapperTargetBase wrapperTarget = null;
            LogEventInfo LogEvent = null;
            string pgProductivityLogsPath = string.Empty;

            try
            {
                // Needs a loaded configuration with at least one named target; otherwise the else
                // branch throws and the result is empty.
                if (_logger.Factory.Configuration != null && _logger.Factory.Configuration.ConfiguredNamedTargets.Count != 0)
                {
                    target = _logger.Factory.Configuration.FindTargetByName(targetName);

                    if (target == null)
                    {
                        throw new Exception(string.Format("Could not find target named: {0}", targetName));
                    }

                    // Unwraps only one wrapper level. A wrapper whose wrapped target is itself a
                    // wrapper is not a FileTarget, so the next check fails.
                    wrapperTarget = target as WrapperTargetBase;

                    if (wrapperTarget == null)
                    {
                        fileTarget = target as FileTarget;
                    }
                    else
                    {
                        fileTarget = wrapperTarget.WrappedTarget as FileTarget;
                    }

                    if (fileTarget == null)
                    {
                        throw new Exception(string.Format("Could not get a FileTarget from {0}", target.Name));
                    }

                    // Need a LogEventInfo to render the file name so that macros in the file name are rendered correctly
                    LogEvent = new LogEventInfo { TimeStamp = DateTime.UtcNow, Level = NLog.LogLevel.Trace };

                    // Get the directory of the file target
                    pgProductivityLogsPath = Path.GetDirectoryName(fileTarget.FileName.Render(LogEvent));
                }
                else
                {
                    throw new Exception("LogManager contains no Configuration or there are no named targets");
                }

                // A folder that does not exist yet counts as a failure.
                if (!Directory.Exists(pgProductivityLogsPath))
                {
                    throw new Exception(string.Format("Log directory {0} does not exist", pgProductivityLogsPath));
                }
            }
            catch (Exception ex)
            {
                // Every failure above ends up here, and its message is discarded. Callers see only
                // an empty string, whether the target was missing, was not a file target, or its
                // folder does not exist.
                pgProductivityLogsPath = string.Empty;
            }

            return pgProductivityLogsPath;
        }

        #endregion
    }
}
