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
    class MainForm : Form {
        public bool AutoUn, AutoUpdate;
        public string AutoDir, ShotPath;
        public int ShotPage;
        bool un;
        Label l = new Label { Left = 10, Top = 10, Width = 380 };
        TextBox t = new TextBox { Left = 10, Top = 40, Width = 380 };
        Button b = new Button { Left = 310, Top = 75 };

        public MainForm(bool uninstall, string dir) {
            un = uninstall;
            Text = Brand.Name + (un ? " removal" : " setup");
            ClientSize = new Size(400, 110);
            l.Text = (un ? "Remove " + Brand.Name + " from" : "Install " + Brand.Name + " into") + " this folder:";
            t.Text = dir ?? Path.Combine(Environment.GetFolderPath(
                Environment.SpecialFolder.LocalApplicationData), Brand.Name);
            b.Text = un ? "Remove" : "Install";
            b.Click += (s, e) => { if (t.Visible) Go(); else Close(); };
            Controls.AddRange(new Control[] { l, t, b });
        }

        void Done() {
            t.Visible = false;
            l.Text = Brand.Name + (un ? " was removed from " : " is installed in ") + t.Text;
            b.Text = "Close";
        }

        void Go() {
            if (t.Text == "") { l.Text = "Please enter a folder."; return; }
            if (un) Directory.Delete(t.Text, true);
            else {
                string src = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "files");
                foreach (string f in Directory.GetFiles(src, "*", SearchOption.AllDirectories)) {
                    string to = Path.Combine(t.Text, f.Substring(src.Length + 1));
                    Directory.CreateDirectory(Path.GetDirectoryName(to));
                    File.Copy(f, to, true);
                }
            }
            Done();
        }

        protected override void OnShown(EventArgs e) {
            base.OnShown(e);
            if (AutoDir != null) t.Text = AutoDir;
            if (ShotPath != null) {
                if (ShotPage == 1) Done();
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
