/*
 * Runs the muupdt.exe updater under mono as a child process and checks its console output and the
 * files it leaves in a fresh temporary install folder. Run places the executable and every DLL
 * from Helpers.BinDir in a "muupdt" subfolder of that folder and starts it there with standard
 * input and output redirected. It answers the closing prompt with "n", reads all output and waits
 * up to a minute for the process to exit. The tests pass a base URL, a version and a flag, or no
 * arguments at all, and each checks one outcome: an installed package, a failed download with
 * cleanup, or the no-arguments error.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>muupdt.exe run as its user runs it, from a folder one level below an install folder.</summary>
    public class MuupdtTests
    {
        static string Run(string installDir, params string[] args)
        {
            // The updater runs one level below installDir, so the tests find the package it
            // installs (version.txt, docs) in installDir and its temp folder under
            // installDir/muupdt.
            var agentDir = Path.Combine(installDir, "muupdt");
            Directory.CreateDirectory(agentDir);
            // Every DLL is copied next to the executable so mono can load them from the
            // application folder; overwrite is true, so calling Run again on the same folder does
            // not throw.
            foreach (var file in Directory.GetFiles(Helpers.BinDir, "*.dll"))
            {
                File.Copy(file, Path.Combine(agentDir, Path.GetFileName(file)), true);
            }
            File.Copy(Path.Combine(Helpers.BinDir, "muupdt.exe"), Path.Combine(agentDir, "muupdt.exe"), true);

            // Arguments are joined with single spaces and no quoting, so each one must be free of
            // spaces to reach the updater as one argument.
            var start = new ProcessStartInfo("mono", "muupdt.exe " + string.Join(" ", args))
            {
                WorkingDirectory = agentDir,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            using (var process = Process.Start(start))
            {
                // Answers the last prompt: any key but Y exits without starting the launcher.
                process.StandardInput.WriteLine("n");
                // Closing input after the single answer means any further read by the updater sees
                // end of input rather than waiting.
                process.StandardInput.Close();
                // Output is read to the end before waiting, so the child cannot block on a full
                // output pipe while the test waits for it to exit.
                var output = process.StandardOutput.ReadToEnd();
                // WaitForExit returns false after 60000 ms, which fails the test instead of
                // letting it hang.
                Assert.True(process.WaitForExit(60000));
                return output;
            }
        }

        [Fact]
        public void Update_copies_the_package_into_the_install_folder()
        {
            var install = Helpers.NewTempDir();

            var output = Run(install, "http://localhost:8089/", "1.0", "true");

            Assert.Contains("[ OK ]\tStarting Soundplayer Easteregg <3", output);
            Assert.Contains("[ OK ]\tCopying files.", output);
            Assert.Contains("Launcher update completed sucessfully.", output);
            // The exact content is "1.0\n", with a line feed and no carriage return.
            Assert.Equal("1.0\n", File.ReadAllText(Path.Combine(install, "version.txt")));
            Assert.True(File.Exists(Path.Combine(install, "changelog.txt")));
            Assert.True(File.Exists(Path.Combine(install, "docs", "readme.txt")));
            Assert.False(Directory.Exists(Path.Combine(install, "muupdt", "temp")));
        }

        [Fact]
        public void Missing_package_fails_and_cleans_up()
        {
            var install = Helpers.NewTempDir();

            var output = Run(install, "http://localhost:8089/", "9.9", "false");

            Assert.Contains("[FAIL]\tDownload update-package.", output);
            Assert.Contains("[ OK ]\tCleanup tempfiles.", output);
            Assert.DoesNotContain("Copying files.", output);
            // Only the muupdt folder that Run created remains, which shows that nothing from the
            // failed package reached the install folder.
            Assert.Single(Directory.GetFileSystemEntries(install));
            Assert.False(Directory.Exists(Path.Combine(install, "muupdt", "temp")));
        }

        [Fact]
        public void Without_arguments_it_prints_the_error()
        {
            var output = Run(Helpers.NewTempDir());

            // Trimming CR and LF removes the line ending on any platform but keeps the leading
            // tab.
            Assert.Equal("\tError: No ARGS", output.Trim('\n', '\r'));
        }
    }
}
