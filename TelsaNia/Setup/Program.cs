/*
 * Reads the command-line switches, builds the installer window with the chosen folder, then sets
 * its update, test and screenshot options before running it.
 */
using System;
using System.Windows.Forms;

namespace TelsaNia {
    static class Program {
        [STAThread]
        static void Main(string[] args) {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Brand.Init();

            // If /dir= appears more than once, the last one wins, with its surrounding quotes
            // removed.
            string dir = null;
            foreach (string a in args)
                if (a.StartsWith("/dir=")) dir = a.Substring(5).Trim('"');

            var f = new MainForm(false, dir);
            foreach (string a in args)
                if (a == "/update") f.AutoUpdate = true;
            foreach (string a in args)
                if (a.StartsWith("/autotest=")) f.AutoDir = a.Substring(10).Trim('"');
            // The value must be path|page with an integer page, or the parsing throws before the
            // window opens.
            foreach (string a in args)
                if (a.StartsWith("/shot=")) { string[] p = a.Substring(6).Split('|');
                    f.ShotPath = p[0]; f.ShotPage = Int32.Parse(p[1]); }
            Application.Run(f);
        }
    }
}
