/*
 * Reads the command line to choose a target folder and an optional unattended flag, then shows the
 * removal form for that folder.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TelsaNia
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Brand.Init();
            string explicitDir = null;
            foreach (string arg in args)
            {
                // The prefix is five characters long, so Substring(5) keeps only the path, with
                // quotes stripped; a later /dir= overrides an earlier one.
                if (arg.StartsWith("/dir="))
                    explicitDir = arg.Substring(5).Trim('"');
            }

            if (string.IsNullOrEmpty(explicitDir))
            {
                // With no /dir= or an empty one, the folder falls back to the one holding the
                // running executable.
                explicitDir = Path.GetDirectoryName(
                    Path.GetFullPath(Application.ExecutablePath));
            }
            MainForm form = new MainForm(true, explicitDir);
            // AutoUn is set after construction but before Run shows the form.
            foreach (string arg in args) if (arg == "/autotest") form.AutoUn = true;
            Application.Run(form);
        }
    }
}
