/*
 * Converts the XMI file selected in Form1's list to MIDI and plays it. It stops Module2's shared
 * media player, resets BassMOD, and checks the selection and that the file exists. It then copies
 * the file to a numbered temp name beside the executable and runs xmi_to_midi.exe to make a
 * matching .midi file. The MIDI bytes go into Module2.XmFileData, the player opens the .midi file,
 * and the same bytes are loaded into BassMOD and played. Module2.numXMI is increased last, so each
 * call uses new temp names.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using Un4seen.BassMOD;
using XMIView.My;

namespace XMIView
{
    internal static class Module1
    {
        public static void StartProcessing()
        {
            Module2.Player.controls.stop();

            // Music is stopped before BassMOD is freed, and BassMOD is freed before it is
            // reinitialised at 44100 Hz on the default device (-1).
            BassMOD.BASSMOD_MusicStop();
            BassMOD.BASSMOD_Free();
            var r = BassMOD.BASSMOD_Init(-1, 44100, BASSInit.BASS_DEVICE_DEFAULT);


            int numIndex = MyProject.Forms.Form1.lstFiles.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected; folderNames is indexed in step with
            // the list entries.
            if (numIndex < 0 || numIndex >= MyProject.Forms.Form1.folderNames.Length)
            {
                MessageBox.Show("Invalid selection.");
                return;
            }
            string sfile = MyProject.Forms.Form1.folderNames[numIndex];
            if (!MyProject.Computer.FileSystem.FileExists(sfile))
            {
                MessageBox.Show("File Not Found: " + sfile);
                return;
            }

            // With numXMI at 3, this copies to temp3.xmi, and the converter is told to write
            // temp3.midi.
            Microsoft.VisualBasic.FileSystem.FileCopy(sfile, Application.StartupPath + @"\" + "temp" + Module2.numXMI + ".xmi");
            using (var proc = new Process())
            {
                proc.StartInfo.FileName = Application.StartupPath + @"\" + "xmi_to_midi.exe";
                proc.StartInfo.CreateNoWindow = true;
                proc.StartInfo.UseShellExecute = false;
                // The working directory makes the converter's relative temp names resolve inside
                // the startup folder.
                proc.StartInfo.WorkingDirectory = Application.StartupPath;
                proc.StartInfo.Arguments = "temp" + Module2.numXMI + ".xmi temp" + Module2.numXMI + ".midi";

                if (!proc.Start())
                {
                }

                // The conversion counts only if the process exits within 60 seconds with code 0; a
                // process still running after that is killed.
                proc.WaitForExit(60000);
                bool converted = proc.HasExited && proc.ExitCode == 0;
                if (!proc.HasExited)
                    proc.Kill();
                proc.Close();
                if (!converted)
                {
                    MessageBox.Show("Conversion failed: " + sfile);
                    return;
                }
            }
            Module2.XmFileData = File.ReadAllBytes(Application.StartupPath + @"\" + "temp" + Module2.numXMI + ".midi");

            MyProject.Forms.Form1.Cursor = Cursors.WaitCursor;
            MyProject.Forms.Form1.ToolStripStatusLabel1.Text = "";
            // Lets the wait cursor and the cleared status label repaint before the files are read.
            Application.DoEvents();
            FileInfo fi = new FileInfo(sfile);
            string stype = fi.Extension.ToLower().TrimStart('.');

            var length = fi.Length;

            string sprogress = File.ReadAllText(sfile);
            byte[] filesbuf = File.ReadAllBytes(sfile);

            // The status shows the source path and its size in bytes.
            MyProject.Forms.Form1.ToolStripStatusLabel1.Text = string.Format("{0};  {1}", sfile, length);
            MyProject.Forms.Form1.Cursor = Cursors.Default;

            Module2.Player.URL = Application.StartupPath + @"\" + "temp" + Module2.numXMI + ".midi";
            Module2.Player.settings.volume = 25;
            Module2.Player.controls.play();

            MyProject.Forms.Form1.Button4.Enabled = true;
            MyProject.Forms.Form1.Button5.Enabled = true;

            BassMOD.BASSMOD_MusicLoad(Module2.XmFileData, 0, Module2.XmFileData.Length, BASSMusic.BASS_MUSIC_LOOP | BASSMusic.BASS_MUSIC_RAMPS | BASSMusic.BASS_MUSIC_CALCLEN | BASSMusic.BASS_MUSIC_SURROUND);
            // Divides the byte length by 44100 and by 4 bytes per frame, so 1,764,000 bytes gives
            // 10 seconds.
            string mysonglength = (BassMOD.BASSMOD_MusicGetLength(true) / 44100d / 4d).ToString();
            BassMOD.BASSMOD_MusicPlay();
            // Raised only after a successful conversion; the early returns leave it unchanged.
            Module2.numXMI++;
        }
    }
}
