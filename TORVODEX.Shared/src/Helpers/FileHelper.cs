/*
 * Static file-system helpers: checks on paths and names, unique-name generation, move, delete,
 * create and write wrappers that log failures through Logger instead of throwing, whole-file reads
 * into byte arrays or memory streams, recursive directory moves, zip compression and extraction
 * with SharpZipLib's FastZip, and a size-based file comparison. The "Silent" methods swallow and
 * log errors, while DirectoryMove and DeleteAllFiles log or rethrow depending on isSilent, and the
 * write, zip and WriteByteArrayToFile methods log and then rethrow. Zip progress flows from
 * FastZip callbacks into the static ProgressChanged event. CompressDirectory sets the two static
 * counters before zipping, and ZipProcessEventHandler reads them, so these counters are shared by
 * every caller of the class.
 */
using TORVODEX.Shared.Enums;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.AccessControl;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression;

namespace TORVODEX.Shared.Helpers
{
    /// <summary>
    /// All members are static, so the class holds no per-instance state and the event subscribers
    /// and counters below live for the whole process.
    /// </summary>
    public class FileHelper
    {
        /// <summary>
        /// Receives an integer percentage, computed either from FastZip's own progress value or
        /// from a running file count.
        /// </summary>
        public delegate void ProgressChangedEventHandler(int percentComplete);
        /// <summary>
        /// Raised by both zip handlers; subscribers stay attached across calls until they
        /// unsubscribe, because the event is static.
        /// </summary>
        public static event ProgressChangedEventHandler ProgressChanged;

        /// <summary>
        /// Reset at the start of CompressDirectory and incremented once per processed file; only
        /// ZipProcessEventHandler reads them.
        /// </summary>
        private static int _processingFileIndex = 0, _totalFileCount = 0;

        /// <summary>
        /// Keeps directory, base name and extension, and adds " (n)" before the extension until no
        /// file with that name exists. Example: if report.txt and report (2).txt both exist, the
        /// loop tries report (2).txt, then returns report (3).txt. Without the flag, a path that
        /// does not exist yet comes back unchanged, and the loop never produces "(1)". The result
        /// is free only at the time of the check.
        /// </summary>
        public static string GenerateUniqueFilename(string filepath, bool isStartCountAt1 = false)
        {
            string directory = Path.GetDirectoryName(filepath);
            string name = Path.GetFileNameWithoutExtension(filepath);
            string extension = Path.GetExtension(filepath);
            int increment = 1;

            // With the flag, the first candidate is always "name (1)", even when the plain name is
            // free, and the loop goes on from 2 if that one is taken.
            if (isStartCountAt1)
            {
                filepath = Path.Combine(directory, String.Format("{0} (1){1}", name, extension));
            }

            while (File.Exists(filepath))
            {
                increment++;
                filepath = Path.Combine(directory, String.Format("{0} ({1}){2}", name, increment, extension));
            }

            return filepath;
        }

        /// <summary>
        /// Returns a list of filenames in the specified path.
        /// </summary>
        public static List<string> GetFilenamesInPath(string path)
        {
            // Returns bare file names without their folders, gathered from the whole tree, so
            // equal names in different subfolders appear more than once. On failure the error is
            // logged and the list is returned empty, because GetFiles builds its whole array
            // before anything is added.
            List<string> filenames = new List<string>();

            try
            {
                DirectoryInfo directory = new DirectoryInfo(path);
                foreach (FileInfo file in directory.GetFiles("*.*", SearchOption.AllDirectories))
                    filenames.Add(String.Format("{0}", file.Name));
            }
            catch (Exception ex)
            {
                Logger.Log(LoggerLevel.Error, String.Format("Failed to get a list of filenames in the specified directory: {0}", path), ex);
            }

            return filenames;
        }

        /// <summary>
        /// Checking for a valid file path.
        /// </summary>
        public static bool IsValidPath(string path)
        {
            // Whitespace-only input returns false before any Path call runs.
            string root = string.Empty;
            string file = string.Empty;

            if (string.IsNullOrEmpty(path.Trim()))
                return false;

            try
            {
                // Path methods can reject malformed input with ArgumentException; that case is
                // reported as an invalid path rather than thrown.
                root = Path.GetPathRoot(path);
                file = Path.GetFileName(path);
            }
            catch (ArgumentException)
            {
                return false;
            }

            // A path that ends in a separator, such as C:\temp\, has an empty file name and so
            // fails here.
            if (string.IsNullOrEmpty(file.Trim()))
                return false;
            // The root and the final name are checked against different character sets, because
            // separators are legal in a root but not in a file name.
            if (root.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
                return false;
            if (file.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return false;

            return true;
        }

        /// <summary>
        /// Checks for a valid directory name.
        /// </summary>
        public static bool IsValidDirectoryName(string directory)
        {
            // Only the root part is checked for invalid characters, so the folder names after the
            // root are not inspected here.
            string root = string.Empty;

            if (string.IsNullOrEmpty(directory))
                return false;

            try
            {
                root = Path.GetPathRoot(directory);
            }
            catch (ArgumentException)
            {
                return false;
            }

            if (root.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
                return false;

            return true;
        }

        /// <summary>
        /// Checks for a valid directory.
        /// </summary>
        public static bool IsDirectoryExists(string directory)
        {
            // Returns false for null or empty input and when the DirectoryInfo constructor rejects
            // the string with ArgumentException; other exceptions reach the caller.
            bool isDirectoryExists = false;

            if (String.IsNullOrEmpty(directory))
                return false;

            try
            {
                isDirectoryExists = (new DirectoryInfo(directory)).Exists;
            }
            catch (ArgumentException)
            {
                isDirectoryExists = false;
            }

            return isDirectoryExists;
        }

        /// <summary>
        /// Checks ror valid file name.
        /// </summary>
        public static bool IsValidFileName(string filename)
        {
            if (String.IsNullOrEmpty(filename))
                return false;
            if (filename.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return false;

            return true;
        }

        public static string RemoveInvalidFilepathCharacters(string filepath)
        {
            string regexSearch = String.Empty;

            // Joins both invalid-character sets into one string; a character that appears in both
            // sets is harmless inside a regex class.
            regexSearch = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());

            // Regex.Escape makes characters such as the backslash literal inside the bracket
            // class. Because file-name rules also ban separators and the colon, on Windows
            // C:\a\b.txt becomes Cab.txt.
            Regex r = new Regex(String.Format("[{0}]", Regex.Escape(regexSearch)));

            return r.Replace(filepath, "");
        }

        public static string ByteSizeToString(long byteSize)
        {
            // Each suffix is one power of 1024 above the one before it, so the suffix index is the
            // exponent.
            string[] suffix = { "b", "kB", "MB", "GB", "TB", "PB", "EB" }; // win 9x does not support Zb, Yb. 

            // Handled first because the logarithm of zero is negative infinity and cannot be used
            // as an index.
            if (byteSize == 0)
                return "0 " + suffix[0];

            long absoluteBytes = Math.Abs(byteSize);
            // The exponent is the floor of log base 1024. Example: 1536 gives log about 1.06, so
            // index 1, and 1536 / 1024 = 1.5, which prints as "1.5 kB". Values under 1024 get
            // index 0 and use "b".
            int index = Convert.ToInt32(Math.Floor(Math.Log(absoluteBytes, 1024)));

            double readable = Math.Round(absoluteBytes / Math.Pow(1024, index), 1);

            // The sign is taken off before the logarithm and put back here, so -2048 prints as "-2
            // kB".
            return String.Format("{0} {1}",
                (Math.Sign(byteSize) * readable).ToString(),
                suffix[index]);
        }

        /// <summary>
        /// Counts files in the folder itself and then recurses into each subfolder. It has no try
        /// block, so access errors reach the caller. CompressDirectory uses the total as its
        /// progress denominator.
        /// </summary>
        public static int GetDirectoryFilesCount(string directory, bool includeSubDirectories = true)
        {
            int filesCount = 0;

            // get all files in the root folder only.
            filesCount = Directory.GetFiles(directory).Length;

            if (includeSubDirectories)
            {
                // recursively get all directories and add them to the total count.
                foreach (string d in Directory.GetDirectories(directory))
                    filesCount += GetDirectoryFilesCount(d, true);
            }

            return filesCount;
        }

        /// <summary>
        /// Creates the destination folder if needed and keeps the source name when no new name is
        /// given. It replaces any existing target through SilentFileDelete. If that target is in
        /// use it is not deleted, File.Move then throws, and the error is only logged.
        /// </summary>
        public static void SilentFileMove(string sourceFilename, string destinationDirectory, string destinationFilename = "")
        {
            try
            {
                if (!Directory.Exists(destinationDirectory))
                    Directory.CreateDirectory(destinationDirectory);

                if (String.IsNullOrEmpty(destinationFilename))
                    destinationFilename = Path.GetFileName(sourceFilename);

                if (File.Exists(Path.Combine(destinationDirectory, destinationFilename)))
                    SilentFileDelete(Path.Combine(destinationDirectory, destinationFilename));

                File.Move(sourceFilename, Path.Combine(destinationDirectory, destinationFilename));
            }
            catch (Exception ex)
            {
                Logger.Log(LoggerLevel.Error,
                    String.Format("Error moving a file: {0} to the destination directory: {1}", sourceFilename, destinationDirectory), ex);
            }
        }

        /// <summary>
        /// Deletes only when the file exists and IsFileInUse can open it exclusively. A locked file
        /// is left in place, and that check logs its own error.
        /// </summary>
        public static void SilentFileDelete(string filename)
        {
            try
            {
                if (File.Exists(filename) && !IsFileInUse(filename))
                    File.Delete(filename);
            }
            catch (Exception ex)
            {
                Logger.Log(LoggerLevel.Error, String.Format("Error deleting a file: {0}", filename), ex);
            }
        }

        /// <summary>
        /// Empties the folder but keeps the folder itself. Subfolders are removed with all their
        /// contents only when includeSubDirectories is set. A missing folder does nothing.
        /// Deletions made before a failure stay done, and isSilent decides whether the error is
        /// logged or rethrown.
        /// </summary>
        public static void DeleteAllFiles(string directoryName, bool includeSubDirectories = true, bool isSilent = true)
        {
            DirectoryInfo dirInfo = null;

            try
            {
                if (Directory.Exists(directoryName))
                {
                    dirInfo = new DirectoryInfo(directoryName);

                    foreach (FileInfo fi in dirInfo.GetFiles())
                        fi.Delete();

                    if (includeSubDirectories)
                    {
                        foreach (DirectoryInfo di in dirInfo.GetDirectories())
                            di.Delete(true);
                    }
                }
            }
            catch (Exception ex)
            {
                if (isSilent)
                    Logger.Log(LoggerLevel.Error, String.Format("Error deleting files from directory: {0}", directoryName), ex);
                else
                    throw ex;
            }
        }

        /// <summary>
        /// Returns true when the folder already existed or was created, and false only after a
        /// logged failure.
        /// </summary>
        public static bool SilentDirectoryCreate(string directory)
        {
            try
            {
                if (!Directory.Exists(directory))
                    Directory.CreateDirectory(directory);
            }
            catch (Exception ex)
            {
                Logger.Log(LoggerLevel.Error, String.Format("Error creating a directory: {0}", directory), ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// If the full path does not exist, this method will create it.
        /// Please note that directories that already exist will not be recreated.
        /// </summary>
        /// <remarks>http://www.codeproject.com/Articles/1088622/Create-a-Directory-and-all-of-its-Children</remarks>
        public static bool RecursiveDirectoryCreate(string path)
        {
            // Builds the path from its root one segment at a time. For C:\a\b the root is C:\ and
            // the split gives C:, a and b. The loop starts at index 1 to skip the drive segment,
            // then creates C:\a and C:\a\b in turn.
            string seedPath = string.Empty;
            string[] pathTrees = null;

            try
            {
                seedPath = Path.GetPathRoot(path);
                pathTrees = path.Split(new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 1; i < pathTrees.Length; i++)
                {
                    seedPath = Path.Combine(seedPath, pathTrees[i]);

                    if (!Directory.Exists(seedPath))
                        Directory.CreateDirectory(seedPath);
                }
            }
            catch (Exception ex)
            {
                // seedPath holds the deepest path reached, so the log names the segment that
                // failed, not the full request.
                Logger.Log(LoggerLevel.Error,
                    String.Format("Error creating a directory: {0}", seedPath), ex);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the destination paths collected by RecursiveDirectoryMove. The result may be
        /// null, either because no list was created or because an error was logged in silent mode.
        /// The top-level source folder itself is left in place.
        /// </summary>
        public static List<string> DirectoryMove(string sourceDirectory, string destinationDirectory, bool isSilent = false)
        {
            DirectoryInfo sourceDirectoryInfo = null;
            DirectoryInfo destinationDirectoryInfo = null;
            List<string> movedFilenames = null;

            try
            {
                sourceDirectoryInfo = new DirectoryInfo(sourceDirectory);
                destinationDirectoryInfo = new DirectoryInfo(destinationDirectory);

                movedFilenames = RecursiveDirectoryMove(sourceDirectoryInfo, destinationDirectoryInfo, movedFilenames);
            }
            catch (Exception ex)
            {
                if (isSilent)
                    Logger.Log(LoggerLevel.Error,
                        String.Format("Error moving files from the source directory: {0} to the destination directory: {1}", sourceDirectory, destinationDirectory), ex);
                else
                    throw ex;
            }

            return movedFilenames;
        }

        /// <remarks>http://stackoverflow.com/questions/1077849/directory-move-rename-in-c-sharp</remarks>
        private static List<string> RecursiveDirectoryMove(DirectoryInfo sourceDirectoryInfo, DirectoryInfo destinationDirectoryInfo, List<string> movedFilenames = null)
        {
            string destinationFilename = String.Empty;

            // check if the destination directory exists.
            SilentDirectoryCreate(destinationDirectoryInfo.FullName);

            // get all files from the source directory.
            foreach (FileInfo sourceFileInfo in sourceDirectoryInfo.GetFiles())
            {
                // The destination keeps the source's file name inside the matching destination
                // folder.
                destinationFilename = Path.Combine(destinationDirectoryInfo.FullName, sourceFileInfo.Name);

                // a file with the same name and path may already exist
                SilentFileDelete(destinationFilename);

                // move the file.
                sourceFileInfo.MoveTo(destinationFilename);

                if (movedFilenames == null)
                    movedFilenames = new List<string>();
                movedFilenames.Add(destinationFilename);

                // set file permissions of the parent folder.
                SetFilePermissionsToParent(destinationFilename);
            }

            // get all sub-directories within the source directory.
            foreach (DirectoryInfo sourceSubDirectoryInfo in sourceDirectoryInfo.GetDirectories())
            {
                // make sure that directories are not the same.
                if (!sourceSubDirectoryInfo.FullName.TrimEnd('\\').Equals(destinationDirectoryInfo.FullName.TrimEnd('\\'), StringComparison.OrdinalIgnoreCase))
                {
                    // create a corresponding destination sub-directory if it doesn't exist.
                    DirectoryInfo destinationSubDirectoryInfo = destinationDirectoryInfo.CreateSubdirectory(sourceSubDirectoryInfo.Name);

                    // recursively move files within the source directory.
                    RecursiveDirectoryMove(sourceSubDirectoryInfo, destinationSubDirectoryInfo, movedFilenames);

                    // delete all sub-directories in the source directory.
                    SilentDirectoryDelete(sourceSubDirectoryInfo.FullName);
                }
            }

            return movedFilenames;
        }

        /// <summary>
        /// Recursive delete of the folder and its contents. A missing folder is a no-op, and
        /// failures such as locked files are only logged.
        /// </summary>
        public static void SilentDirectoryDelete(string directory)
        {
            try
            {
                if (Directory.Exists(directory))
                    Directory.Delete(directory, true);
            }
            catch (Exception ex)
            {
                Logger.Log(LoggerLevel.Error, String.Format("Error deleting a directory: {0}", directory), ex);
            }
        }

        /// <summary>
        /// Creates the parent folder if needed and overwrites any existing file. Any failure is
        /// logged, not thrown.
        /// </summary>
        public static void SilentWriteTextToFile(string filename, string text)
        {
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(filename)))
                    Directory.CreateDirectory(Path.GetDirectoryName(filename));

                File.WriteAllText(filename, text);
            }
            catch (Exception ex)
            {
                Logger.Log(LoggerLevel.Error, String.Format("Error writing text to file: {0}", filename), ex);
            }
        }

        /// <summary>
        /// Same parent-folder handling as the write method; AppendAllText creates the file when it
        /// is absent.
        /// </summary>
        public static void SilentAppendTextToFile(string filename, string text)
        {
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(filename)))
                    Directory.CreateDirectory(Path.GetDirectoryName(filename));

                File.AppendAllText(filename, text);
            }
            catch (Exception ex)
            {
                Logger.Log(LoggerLevel.Error, String.Format("Error writing text to file: {0}", filename), ex);
            }
        }

        /// <summary>
        /// Writes data from a memory stream to a file.
        /// </summary>
        public static void WriteMemoryStreamToFile(MemoryStream memStream, string filename)
        {
            // The parent folder is created and an existing file deleted before writing. Errors are
            // logged and then rethrown, and the stream is closed in finally either way.
            FileStream fileStream = null;

            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(filename)))
                    Directory.CreateDirectory(Path.GetDirectoryName(filename));
                if (File.Exists(filename))
                    File.Delete(filename);

                // Create a file
                fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write);
                // WriteTo copies the stream's whole buffer no matter what its Position is, so the
                // caller does not need to rewind it.
                memStream.WriteTo(fileStream);
                // Flush(true) also asks the OS to flush its buffers to disk, not only the
                // FileStream's own buffer.
                fileStream.Flush(true);
            }
            catch (Exception ex)
            {
                Logger.Log(LoggerLevel.Error, String.Format("Error writing memory stream to file."), ex);
                throw ex;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream.Dispose();
                }
            }
        }

        /// <summary>
        /// Writes data from a byte array to a file. Default directory is a temporary windows folder.
        /// </summary>
        public static void WriteByteArrayToFile(string filename, byte[] bytes, bool openFile = false)
        {
            // A non-rooted name is kept only as its last segment and placed in the temp folder, so
            // out\x.pdf becomes x.pdf under the temp path.
            try
            {
                if (!Path.IsPathRooted(filename))
                    filename = Path.Combine(Path.GetTempPath(), Path.GetFileName(filename));

                if (!Directory.Exists(Path.GetDirectoryName(filename)))
                {
                    Logger.Log(LoggerLevel.Trace,
                         String.Format("Creating a directory: {0}", Path.GetDirectoryName(filename)));

                    Directory.CreateDirectory(Path.GetDirectoryName(filename));
                }
                // Deleted first so that the following write always produces a fresh file.
                if (File.Exists(filename))
                {
                    Logger.Log(LoggerLevel.Trace,
                         String.Format("Deleting existing file: {0}", filename));

                    File.Delete(filename);
                }

                File.WriteAllBytes(filename, bytes);

                // open the file using a default associated application.
                if (openFile && File.Exists(filename))
                {
                    ProcessStartInfo pInfo = new ProcessStartInfo();
                    pInfo.FileName = filename;
                    pInfo.ErrorDialog = true; // set true to give the user a message when cant find the file

                    Logger.Log(LoggerLevel.Trace,
                         String.Format("Opening a file using a default application assigned for '{0}' extension.", Path.GetExtension(filename)));

                    Process.Start(pInfo);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LoggerLevel.Error,
                    String.Format("Failed to create a file: {0} from a binary array.", filename), ex);
                // The error is logged first and then rethrown, so callers see the exception as
                // well.
                throw ex;
            }
        }

        /// <summary>
        /// Gets a memory stream of bytes for a given filename. If a file does not exist, the reutrn value will be NULL.
        /// </summary>
        public static byte[] ReadFileToByteArray(string filename)
        {
            // Returns null for an empty name, a missing file or a failed read, never a partial
            // array. FileShare.ReadWrite lets the read go ahead while another process has the file
            // open for writing.
            if (String.IsNullOrEmpty(filename) || !File.Exists(filename))
                return null;

            FileStream fileStream = null;
            MemoryStream memStream = null;
            byte[] memStreamBytes = null;

            try
            {
                fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                memStream = new MemoryStream();
                fileStream.CopyTo(memStream);

                memStreamBytes = memStream.ToArray();
            }
            catch (IOException ex)
            {
                // IOExceptions are logged, while any other exception type only produces null
                // without a log entry.
                memStreamBytes = null;
                Logger.Log(LoggerLevel.Error, String.Format("Failed to read a content of the file: {0} into a byte array", filename), ex);
            }
            catch (Exception)
            {
                memStreamBytes = null;
            }
            finally
            {
                if (memStream != null)
                    memStream.Dispose();
                if (fileStream != null)
                    fileStream.Dispose();
            }

            return memStreamBytes;
        }

        /// <summary>
        /// The whole file is loaded into memory, so the returned stream holds no file handle; the
        /// caller owns and disposes it. It returns null in the same cases as ReadFileToByteArray.
        /// </summary>
        public static Stream ReadFileToStream(string filename)
        {
            if (String.IsNullOrEmpty(filename) || !File.Exists(filename))
                return null;

            Stream stream = null;

            try
            {
                stream = new MemoryStream(File.ReadAllBytes(filename));
            }
            catch (IOException ex)
            {
                stream = null;
                Logger.Log(LoggerLevel.Error, String.Format("Failed to read a content of the file: {0}", filename), ex);
            }
            catch (Exception)
            {
                stream = null;
            }

            return stream;
        }

        /// <summary>
        /// Zips one file by scanning its folder without recursion and keeping only names that end
        /// in a separator followed by the exact file name. Example: for C:\data\log.txt the filter
        /// matches C:\data\log.txt but not C:\data\mylog.txt. Because the folder is the base, the
        /// entry sits at the root of the archive. Errors are logged and rethrown.
        /// </summary>
        public static void CompressFile(string sourceFileName, string zipFileName)
        {
            string zipFileDir = String.Empty, filter = String.Empty;

            try
            {
                // delete the output file if it already exists.
                if (File.Exists(zipFileName)) File.Delete(zipFileName);

                FastZipEvents zipEvents = new FastZipEvents { Progress = ZipFileProgressEventHandler };

                // construct the compressor and set the compression level.
                FastZip zipper = new FastZip(zipEvents);
                zipper.CompressionLevel = Deflater.CompressionLevel.DEFAULT_COMPRESSION;

                /* compress the file using a filename filter.
                 * ^ start of a new line in regex is uncommon only searches strings.
                 * $ is end of a string. */
                filter = String.Format(@"{0}{1}$", Regex.Escape(Path.DirectorySeparatorChar.ToString()), Regex.Escape(Path.GetFileName(sourceFileName)));

                // construct the directory where the *.ZIP file will be placed.
                zipFileDir = Path.GetDirectoryName(sourceFileName);

                // compress a file.
                zipper.CreateZip(zipFileName, zipFileDir, false, filter);
            }
            catch (Exception ex)
            {
                Logger.Log(LoggerLevel.Error,
                    String.Format("Error compressing '{0}' file.", sourceFileName), ex);
                throw ex;
            }
        }

        public static void CompressDirectory(string sourceDirectoryName, string zipFileName)
        {
            try
            {
                // delete the output file if it already exists.
                if (File.Exists(zipFileName)) File.Delete(zipFileName);

                // Counting the files before zipping gives ZipProcessEventHandler its denominator;
                // the index restarts at 0 for this run.
                _totalFileCount = GetDirectoryFilesCount(sourceDirectoryName, true);
                _processingFileIndex = 0;

                // ProcessFile fires once per file, so progress here follows files done rather than
                // bytes.
                FastZipEvents zipEvents = new FastZipEvents { ProcessFile = ZipProcessEventHandler };

                // construct the compressor and set the compression level.
                FastZip zipper = new FastZip(zipEvents);
                zipper.CompressionLevel = Deflater.CompressionLevel.DEFAULT_COMPRESSION;

                // compress a file.
                zipper.CreateZip(zipFileName, sourceDirectoryName, true, null);
            }
            catch (Exception ex)
            {
                Logger.Log(LoggerLevel.Error,
                    String.Format("Error compressing '{0}' directory.", sourceDirectoryName), ex);
                throw ex;
            }
        }

        /// <summary>
        /// Creates the target folder if needed and extracts every entry, since the filter is null.
        /// Progress is reported as FastZip's percentage, and errors are logged and rethrown.
        /// </summary>
        public static void UnCompressFile(string destinationDirectoryName, string zipFileName)
        {
            try
            {
                // chck if destination directory exist.
                if (!Directory.Exists(destinationDirectoryName))
                    Directory.CreateDirectory(destinationDirectoryName);

                // construct a de-compressor.
                FastZipEvents zipEvents = new FastZipEvents { Progress = ZipFileProgressEventHandler };
                FastZip zipper = new FastZip(zipEvents);

                // extract the archive into the destination directory.
                zipper.ExtractZip(zipFileName, destinationDirectoryName, null);
            }
            catch (Exception ex)
            {
                Logger.Log(LoggerLevel.Error,
                    String.Format("Error un-compressing '{0}' file.", zipFileName), ex);
                throw ex;
            }
        }

        /// <summary>
        /// The cast truncates rather than rounds, so 99.7 percent is reported as 99.
        /// </summary>
        private static void ZipFileProgressEventHandler(object sender, ICSharpCode.SharpZipLib.Core.ProgressEventArgs e)
        {
            ProgressChanged?.Invoke((int)e.PercentComplete);
        }

        /// <summary>
        /// Integer division after the multiply. Example: the third of eight files gives 3 * 100 / 8
        /// = 37.
        /// </summary>
        private static void ZipProcessEventHandler(object sender, ScanEventArgs e)
        {
            _processingFileIndex++;
            ProgressChanged?.Invoke(_processingFileIndex * 100 / _totalFileCount);
        }

        /// <summary>
        /// Checks if the given file is currently in use (locked by another process).
        /// </summary>
        public static bool IsFileInUse(string filename)
        {
            // Tries an exclusive open; any IOException, including ones not caused by a lock,
            // counts as in use and is logged as an error. A missing file returns false, and non-IO
            // exceptions such as access denied reach the caller.
            try
            {
                if (!File.Exists(filename))
                    return false;

                // the attempt to open the file will throw an IO exception if the file is in-use.
                using (File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.None)) { }
            }
            catch (IOException ex)
            {
                Logger.Log(LoggerLevel.Error, String.Format("File is in-use: {0}", filename), ex);
                return true;
            }

            return false;
        }

        /// <summary>
        /// <see cref="https://stackoverflow.com/questions/29122155/how-do-you-write-to-a-file-being-created-if-permissions-are-set-for-only-admin"/>
        /// </summary>
        private static void SetFilePermissionsToParent(string filename)
        {
            // Reads the file's current security with every section, turns inheritance back on and
            // writes it back, so the file gains its parent folder's inheritable rules. Failures
            // are only logged.
            try
            {
                FileSecurity fileSecurity = new FileSecurity(filename, AccessControlSections.All);

                // allow inheritance of the parent folder's rules
                fileSecurity.SetAccessRuleProtection(false, false);
                new FileInfo(filename).SetAccessControl(fileSecurity);
            }
            catch (Exception ex)
            {
                Logger.Log(LoggerLevel.Error,
                    String.Format("Error applying file permissions of the parent folder for file: {0}", filename), ex);
            }
        }

        /// <summary>
        /// Returns Different when the recorded size differs from the remote size or when there is
        /// no local file. Otherwise it returns Same when the local length equals the remote size,
        /// and Incomplete when it does not. Example: recorded 1000, remote 1000, local 600 gives
        /// Incomplete.
        /// </summary>
        public static FileComparisonResult CompareFiles(long lastVersionFileSize, string localFileName, long remoteFileSize)
        {
            // compare file size.
            if (lastVersionFileSize != remoteFileSize || !File.Exists(localFileName))
                return FileComparisonResult.Different;
            else
            {
                // compare file sizes (original vs uploaded).
                return (new FileInfo(localFileName).Length == remoteFileSize) ?
                    FileComparisonResult.Same : FileComparisonResult.Incomplete;
            }
        }
    }
}
