/*
 * Static helpers that download a zip into a temp folder beside the running executable, extract it,
 * copy its contents into a target directory and then delete the temp folder.
 * DownloadZipUnpackToPathAsync drives this: DownloadFileToTemp saves the file under the URL's last
 * segment, then ExtractZipAndCopyFiles unpacks it and mirrors its tree into the target. After
 * that, ClearTempDirectory removes the temp folder whether or not the earlier steps succeeded.
 * Failures are logged and reported as false rather than thrown.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.IO.Compression;
using System.IO;
using System.Net;
using System.Reflection;

namespace TalviVo
{
    public class FileService
    {
        /// <summary>
        /// Directory of the entry assembly; the temp folder is created under it.
        /// </summary>
        private static string CWD = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
        private static Logger _logger = Logger.Instance();

        //downloads zipfile -> extracts content -> copies to path
        //if replace=true overwrites existing files
        //if replace=false skips existing files and prevents IOexception
        public static async Task<bool> DownloadZipUnpackToPathAsync(string fileUrl, string path, bool replace, Action _CallbackMethod = null)
        {
            bool success = true;
            if (DownloadFileToTemp(fileUrl))
            {
                // Uses the same TempFileName as the download, so the path matches the saved file.
                var zipPath = CWD + "/temp/" + TempFileName(fileUrl);
                success = ExtractZipAndCopyFiles(zipPath, path, replace);
                
            }
            else
            {
                success = false;
            }
            // The work above runs synchronously; awaiting a completed task only satisfies the
            // async signature.
            await Task.CompletedTask;
            // Runs on success and failure alike, so neither the zip nor its extracted copy stays
            // behind.
            ClearTempDirectory();
            return success;
        }

        /// <summary>
        /// Returns false and logs, instead of throwing, when the folder is missing or locked, or is
        /// not empty while recursive is false.
        /// </summary>
        public static bool DeleteFolder(string path, bool recursive = false) {
            try { 
                Directory.Delete(path, recursive);
                return true;
            }
            catch (Exception e) { 
                _logger.Error($"Failed to delete {path}: {e.Message}");
                return false;
            }
        }


        //Download
        private static bool DownloadFileToTemp(string fileUrl)
        {
            try
            {
                var tempPath = CWD + "/temp";
                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(tempPath);

                using (var client = new WebClient())
                {
                    client.DownloadFile(fileUrl, tempPath +"/"+ TempFileName(fileUrl));
                }
            }
            catch (Exception e)
            {
                _logger.Error(e.Message);
                return false;
            }
            return true;
        }

        //extract, copy to target
        private static bool ExtractZipAndCopyFiles(string zipPath, string targetPath, bool replace)
        {
            try
            {
                //extracting...
                var extractPath = zipPath.Substring(0,zipPath.Length-4);
                // Extracts into a folder named after the zip without its four-character extension,
                // e.g. temp/pack.zip to temp/pack.
                ZipFile.ExtractToDirectory(zipPath, extractPath);

                //copying extracted
                //create folder structure
                foreach (string dirPath in Directory.GetDirectories(extractPath, "*", SearchOption.AllDirectories))
                {
                    // Recreates each subfolder under the target by swapping the extract prefix in
                    // its path, so temp/pack/a/b becomes <target>/a/b.
                    Directory.CreateDirectory(dirPath.Replace(extractPath, targetPath));
                }
                //validate existence of target path if not create it, else System.IO.DirectoryNotFoundException is thrown by File.Copy
                if (!Directory.Exists(targetPath)) { Directory.CreateDirectory(targetPath); }
                //copy files over
                foreach (string newPath in Directory.GetFiles(extractPath, "*.*", SearchOption.AllDirectories))
                {
                    var target = newPath.Replace(extractPath, targetPath);
                    // With replace false an existing target file is skipped and kept.
                    if (!replace && File.Exists(target)) { continue; }
                    // With replace true File.Copy overwrites; with replace false, only files not
                    // already present reach this line.
                    File.Copy(newPath, target, replace);
                }

                _logger.Info($"Extracting & copying ok");
            }
            catch
            {
                // Any exception from extraction or copying ends up here, and files copied before
                // it stay in the target.
                _logger.Error($"Failed extracting, copying {Path.GetFileName(zipPath)}");
                return false;
            }
            return true;
        }

        private static string TempFileName(string fileUrl)
        {
            // Takes the last URL segment, so a URL ending in /1.1.zip gives 1.1.zip.
            return Path.GetFileName(fileUrl.Split('/').Last());
        }

        private static void ClearTempDirectory()
        {
            // A failed cleanup is logged but not reported to the caller.
            try { Directory.Delete(CWD + "/temp", true); }
            catch { _logger.Error("Failed cleaning up temp directory."); }
        }
    }
}
