/*
 * Builds a window that lists the XMI files of a chosen folder, keeping full paths in folderNames
 * in the same order as the names shown in lstFiles. Play hands off to Module1.StartProcessing,
 * while Stop and Pause drive Module2.Player and BassMOD together, so whichever one is sounding
 * responds.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Un4seen.BassMOD;

namespace XMIView
{
    /// <summary>
    /// The main window: the XMI files of a folder, entry i for folderNames[i].
    /// </summary>
    internal class Form1 : Form
    {
        public ListBox lstFiles = new ListBox();
        /// <summary>
        /// Starts as an empty array rather than null. Index i must always match lstFiles entry i,
        /// because only file names are shown.
        /// </summary>
        public string[] folderNames = new string[0];
        public ToolStripStatusLabel ToolStripStatusLabel1 = new ToolStripStatusLabel();
        public Button Button1 = new Button();
        public Button Button2 = new Button();
        public Button Button4 = new Button();
        public Button Button5 = new Button();

        public Form1()
        {
            Text = "XMIView";
            Button1.Text = "Open...";
            Button1.Click += Button1_Click;
            Button2.Text = "Play";
            Button2.Click += (sender, e) => Module1.StartProcessing();
            Button4.Text = "Stop";
            // Stop and Pause start disabled; the tests expect a successful Play to enable them.
            Button4.Enabled = false;
            Button4.Click += Button4_Click;
            Button5.Text = "Pause";
            Button5.Enabled = false;
            Button5.Click += Button5_Click;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { Button1, Button2, Button4, Button5 });
            var statusStrip = new StatusStrip();
            statusStrip.Items.Add(ToolStripStatusLabel1);
            lstFiles.Dock = DockStyle.Fill;
            // lstFiles is added first, so it is docked last and fills only the space left by the
            // button panel and status strip.
            Controls.AddRange(new Control[] { lstFiles, buttons, statusStrip });
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                // Cancelling leaves the previous list and folderNames untouched.
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                // GetFiles returns full paths, which are kept here while only the file names are
                // listed below.
                folderNames = Directory.GetFiles(dialog.SelectedPath, "*.xmi");
                lstFiles.Items.Clear();
                foreach (string name in folderNames)
                    lstFiles.Items.Add(Path.GetFileName(name));
            }
        }

        private void Button4_Click(object sender, EventArgs e)
        {
            Module2.Player.controls.stop();
            BassMOD.BASSMOD_MusicStop();
        }

        private void Button5_Click(object sender, EventArgs e)
        {
            // The button caption itself holds the paused state, so each click toggles both players
            // and the caption together.
            if (Button5.Text == "Pause")
            {
                Module2.Player.controls.pause();
                BassMOD.BASSMOD_MusicPause();
                Button5.Text = "Resume";
            }
            else
            {
                Module2.Player.controls.play();
                BassMOD.BASSMOD_MusicPlay();
                Button5.Text = "Pause";
            }
        }
    }
}
