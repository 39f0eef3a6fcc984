/*
 * Updates a launcher by downloading a zip package, extracting it into a temporary folder and
 * copying its contents over the install directory, while printing progress to the console. Main
 * reads the server base URL, package version and a sound flag from its arguments, then runs four
 * steps in order: server check, download, extract and copy. Each step returns a bool, and the
 * first failure cleans the temp folder and exits. Status lines depend on a fixed call order:
 * PrintWait writes a pending line without a newline, and PrintOK or PrintFail must follow to
 * overwrite its bracket.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Media;
using System.Net;
using System.Reflection;
using System.Threading;


namespace muupdt
{
    class Program
    {
        /// <summary>
        /// Set once from args[0] and joined directly with relative parts, so it needs a trailing
        /// slash.
        /// </summary>
        private static string BASE_URL;
        private static string VERSION;
        private static bool SOUND;
        /// <summary>
        /// Directory of the executing assembly rather than the process working directory; the temp
        /// folder and the launch path are built from it.
        /// </summary>
        private static string CWD = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);


        static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                PrintTxt("Error: No ARGS");
                return;
            }

            BASE_URL = args[0];
            VERSION = args[1];
            // Convert.ToBoolean accepts "true" or "false" in any case and throws on any other
            // text.
            SOUND = Convert.ToBoolean(args[2]);

            TimeSpan start = new TimeSpan(0, 0, 0); //12 AM			
			TimeSpan end = new TimeSpan(2, 0, 0); //2 AM
			TimeSpan now = DateTime.Now.TimeOfDay;

			// Both comparisons are strict, so the sound is forced on only between 00:00 and 02:00,
			// with exactly midnight excluded.
			if ((now > start) && (now < end))
            {
                SOUND = true;
            }

            try
            {
                Console.SetWindowSize(100, 25);
                Console.SetBufferSize(100, 120);
            }
            catch (NotImplementedException)
            {
                // Terminals that cannot be resized keep their size.
            }
            Console.Title = "Modding-Utils Update-Agent (muupdt.exe)";
            PrintHeader();

            if (SOUND)
            {
                SoundPlayer player = new SoundPlayer(muupdt.Properties.Resources.acke);
                // PlayLooping runs in the background, so the sound keeps playing through every
                // later step until the process ends.
                player.PlayLooping();
                PrintOK("Starting Soundplayer Easteregg <3");
                PrintTxt("");
            }

            PrintTxt("Updating Modding-Utils Launcher...");
            Thread.Sleep(1500);

            PrintWait("Connecting to server @ updates.example");
            // The 10000 ms timeout bounds only this HEAD request, not the later download.
            if (IsServerOnline(BASE_URL, 10000))
            {
                PrintOK("Connecting to server @ updates.example");
            }
            else
            {
                // Passing true stops PrintFail from prompting, because this branch prints its own
                // prompt and waits for a key.
                PrintFail("Connecting to server @ updates.example >> Timeout", true);
                PrintTxt("Press any key to exit.");
                Console.ReadKey();
                return;
            }
           

            // Created before the download because WebClient.DownloadFile does not create missing
            // folders; CleanTempFiles later deletes this same folder.
            Directory.CreateDirectory(CWD + "/temp");
            PrintWait("Download update-package.");
            if (DownloadFile())
            {
                PrintOK("Download update-package.");
            }
            else
            {
                PrintFail("Download update-package.", true);
                CleanTempFiles();                
                PrintTxt("Press any key to exit.");
                Console.ReadKey();
                return;
            }


            PrintWait("Extract packages.");
            if (ExtractFile())
            {
                PrintOK("Extract packages.");
            }
            else
            {
                PrintFail("Extract packages.", true);
                CleanTempFiles();
                PrintTxt("Press any key to exit.");
                Console.ReadKey();
                return;
            }

            PrintWait("Copying files.");
            if (CopyFiles())
            {
                PrintOK("Copying files.");
            }
            else
            {
                PrintFail("Copying files.", true);
                CleanTempFiles();
                PrintTxt("Press any key to exit.");
                Console.ReadKey();
                return;
            }

            CleanTempFiles();

            PrintTxt("");
            PrintTxt("Launcher update completed sucessfully.");
            PrintTxt("Press 'Y' to start Modding-Utils or any key to exit.");
            // Both cases of Y start the launcher; any other key lets Main return and the process
            // end.
            char c = Console.ReadKey().KeyChar; 
            if (c == 'y' || c == 'Y')
            {
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                startInfo.CreateNoWindow = false;
                startInfo.UseShellExecute = false;
                startInfo.FileName = CWD + "/../TalviVo.exe";
                startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                startInfo.Arguments = "";
                System.Diagnostics.Process.Start(startInfo);
                // Exits immediately after starting the child process, which keeps running on its
                // own.
                System.Environment.Exit(0);
            }
        }

        /// <summary>
        /// Returns true when any HTTP response arrives, including error statuses, and false on
        /// timeouts or connection failures; exceptions other than WebException are not caught here.
        /// </summary>
        static bool IsServerOnline(string url = null, int timeoutMs = 10000)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.KeepAlive = false;
                request.Timeout = timeoutMs;
                // HEAD asks only for headers, so checking reachability does not download the
                // package.
                request.Method = "HEAD";

                using ((HttpWebResponse)request.GetResponse())
                {
                    return true;
                }
            }
            catch (WebException ex)
            {
                // An HTTP error status is still an answer of the server.
                return ex.Status == WebExceptionStatus.ProtocolError;
            }
        }

        static bool DownloadFile()
        {
            try
            {
                using(WebClient client = new WebClient())
                {
                    // With VERSION "1.2" this requests BASE_URL followed by
                    // "Launcher/R5MU_Launcher_1.2.zip" and saves it as temp/1.2.zip, the name
                    // ExtractFile reads.
                    string url = BASE_URL + "Launcher/R5MU_Launcher_" + VERSION + ".zip";
                    client.DownloadFile(url, CWD + "/temp/" + VERSION + ".zip");
                }
                return true;
            

            }catch
            {
                // Every exception becomes false, so Main sees only success or failure, not the
                // cause.
                return false;
            }
        }

        static bool ExtractFile()
        {
            try
            {
                // Extracts into temp/VERSION, the folder CopyFiles uses as its source.
                ZipFile.ExtractToDirectory(CWD + "/temp/" + VERSION + ".zip", CWD + "/temp/" + VERSION );
                return true;
            }
            catch
            {
                return false;
            }
        }

        static bool CopyFiles()
        {
            
            try
            {
                string sourcePath = CWD + "/temp/" + VERSION;
                string destinationPath = CWD + "../../";

                //Now Create all of the directories
                foreach (string dirPath in Directory.GetDirectories(sourcePath, "*", SearchOption.AllDirectories))
                    Directory.CreateDirectory(dirPath.Replace(sourcePath, destinationPath));

                //Copy all the files & Replaces any files with the same name
                foreach (string newPath in Directory.GetFiles(sourcePath, "*.*", SearchOption.AllDirectories))
                    File.Copy(newPath, newPath.Replace(sourcePath, destinationPath), true);


                return true;
            }
            catch
            {
                return false;
            }
        }

        static void CleanTempFiles()
        {
            // Deletes the whole temp folder recursively, including the zip and the extracted tree.
            PrintWait("Cleanup tempfiles.");
            try
            {
                Directory.Delete(CWD + "/temp", true);
                PrintOK("Cleanup tempfiles.");
            }
            catch
            {
                PrintFail("Cleanup tempfiles.");
                PrintTxt("Press any key to exit.");
                Console.ReadKey();
            }
        }

        static void DrawLine()
        {
            Console.WriteLine("____________________________________________________________________________________________________");
        }

        static void PrintTxt(string message)
        {
            Console.WriteLine("\t" + message);
        }

        static void PrintWait(string message)
        {
            // No newline is written, so the cursor stays on this line for the result that follows.
            Console.Write(" [    ]" + "\t" + message);
        }

        static void PrintOK(string message)
        {
            // The carriage return moves back to the start of the pending line so the blank bracket
            // from PrintWait is overwritten with OK.
            Console.Write("\r [");
            Console.ForegroundColor = ConsoleColor.Green;
            Console.Write(" OK ");
            Console.ForegroundColor = ConsoleColor.White;
            Console.Write("]\t" + message + "\n");
        }

        static void PrintFail(string message, bool cont = false)
        {
            Console.Write("\r [");
            Console.ForegroundColor = ConsoleColor.Red;
            Console.Write("FAIL");
            Console.ForegroundColor = ConsoleColor.White;
            Console.Write("]\t" + message + "\n");
            // By default the failure pauses for a key; callers pass true when they handle the
            // prompt themselves.
            if (!cont)
            {
                PrintTxt("Press any key to exit.");
                Console.ReadKey();
            }
        }

        static void PrintHeader()
        {
            Console.ForegroundColor = ConsoleColor.Yellow;
            Console.WriteLine("\n  Modding-Utils Update-Agent V1.0");
            Console.WriteLine("  by Norleno");
            Console.WriteLine("  updates.example");

            DrawLine();
            // Resets to white so later output is not printed in the header's yellow.
            Console.ForegroundColor = ConsoleColor.White;
        }
    }
}
