/*
 * The setup or removal window: a folder page with Install or Remove, then a done page. Runs at once
 * for the unattended switches, or saves a picture of a page and closes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace TelsaNia {
    /// <summary>
    /// A window that installs or removes the product in one folder. The button calls Go, which
    /// copies or deletes files and then calls Done to turn the page into a result message with a
    /// Close button. OnShown either captures the window to a PNG and closes, or, for the unattended
    /// flags, runs Go and closes without waiting for a click.
    /// </summary>
    class MainForm : Form {
        public bool AutoUn, AutoUpdate;
        public string AutoDir, ShotPath;
        public int ShotPage;
        bool un;
        Label label = new Label { Left = 10, Top = 10, Width = 380 };
        TextBox folder = new TextBox { Left = 10, Top = 40, Width = 380 };
        Button button = new Button { Left = 310, Top = 75 };

        public MainForm(bool uninstall, string dir) {
            un = uninstall;
            Text = Brand.Name + (un ? " removal" : " setup");
            ClientSize = new Size(400, 110);
            label.Text = (un ? "Remove " + Brand.Name + " from" : "Install " + Brand.Name + " into") + " this folder:";
            folder.Text = dir ?? Path.Combine(Environment.GetFolderPath(
                Environment.SpecialFolder.LocalApplicationData), Brand.Name);
            button.Text = un ? "Remove" : "Install";
            // The folder box's visibility tells the pages apart, because Done hides it, so the
            // same button acts first and then closes.
            button.Click += (s, e) => { if (folder.Visible) Go(); else Close(); };
            Controls.AddRange(new Control[] { label, folder, button });
        }

        void Done() {
            folder.Visible = false;
            label.Text = Brand.Name + (un ? " was removed from " : " is installed in ") + folder.Text;
            button.Text = "Close";
        }

        void Go() {
            if (folder.Text == "") { label.Text = "Please enter a folder."; return; }
            // Deletes the folder and everything inside it.
            if (un) Directory.Delete(folder.Text, true);
            else {
                string src = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "files");
                foreach (string f in Directory.GetFiles(src, "*", SearchOption.AllDirectories)) {
                    // Keeps each file's path below the "files" folder; for example,
                    // "C:\app\files\a\b.txt" with src "C:\app\files" becomes "a\b.txt" under the
                    // target folder.
                    string to = Path.Combine(folder.Text, f.Substring(src.Length + 1));
                    Directory.CreateDirectory(Path.GetDirectoryName(to));
                    // Overwrites existing files, so installing again replaces them.
                    File.Copy(f, to, true);
                }
            }
            Done();
        }

        protected override void OnShown(EventArgs e) {
            base.OnShown(e);
            if (AutoDir != null) folder.Text = AutoDir;
            if (ShotPath != null) {
                // A ShotPage of 1 pictures the done page; any other value pictures the folder
                // page.
                if (ShotPage == 1) Done();
                // Forces painting to finish before the screen pixels are copied.
                Refresh(); Application.DoEvents();
                var r = RectangleToScreen(ClientRectangle);
                var p = new Bitmap(r.Width, r.Height);
                using (var g = Graphics.FromImage(p)) g.CopyFromScreen(r.Location, Point.Empty, r.Size);
                p.Save(ShotPath, ImageFormat.Png);
                Close();
            } else if (AutoUn || AutoUpdate || AutoDir != null) { Go(); Close(); }
        }
    }
}
