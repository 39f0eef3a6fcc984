using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The parts keep their state in singletons and static fields, so tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: AssemblyFixture(typeof(Tests.NoFormsContext))]

namespace Tests
{
    /// <summary>
    /// Tests pump no message loop, so the continuation of an await must not be posted to a
    /// Windows Forms context that the first window of a test thread would install.
    /// </summary>
    public class NoFormsContext
    {
        public NoFormsContext()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }
    }

    static class Helpers
    {
        /// <summary>Folder of the test executable, where the launcher classes keep their files.</summary>
        public static readonly string BinDir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

        /// <summary>The repository stand-in's files, served on localhost:8089 while the tests run.</summary>
        public static readonly string RepoDir = FindUp("stubs/repo");

        public static string NewTempDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "mu_tests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static string FindUp(string relative)
        {
            for (var dir = BinDir; dir != null; dir = Path.GetDirectoryName(dir))
            {
                if (Directory.Exists(Path.Combine(dir, relative)))
                {
                    return Path.Combine(dir, relative);
                }
            }
            throw new DirectoryNotFoundException(relative);
        }

        /// <summary>
        /// Clicks the button with this text on the next message box that opens on this thread,
        /// as a user answering it would.
        /// </summary>
        public static void AnswerNextMessageBox(string button)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    var target = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == button);
                    if (target != null)
                    {
                        timer.Stop();
                        target.PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
        }
    }
}
