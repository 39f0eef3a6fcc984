/*
 * Entry point. It takes the export directory from the first command-line argument, or shows a
 * warning and falls back to the current directory, then runs the RoadConstructor form.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace RoadConstructor {
    static class Program {
        public static string TARGET_DIR = "";

        /// <summary>
        /// Windows Forms needs the single-threaded apartment on its UI thread.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            if (args.Length == 0) {
                {
                    _ = MessageBox.Show("No arguments, Target_Dir is missing.\nFile exports will be saved to current working directory.", "Warning, Missing Arguments", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // The warning names the current working directory, so exports go there.
                TARGET_DIR = Environment.CurrentDirectory;
            } else {
                TARGET_DIR = args[0];
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new RoadConstructor());
        }
    }
}
