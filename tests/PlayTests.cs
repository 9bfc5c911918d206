/*
 * Runs Play end to end on a sample file and checks the MIDI data, a temp file path that is
 * numbered per call, the status text and the buttons. It then checks that a bad file leaves the
 * status unchanged but still advances the counter, using a timer to close any window the failure
 * opens.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using XMIView.My;
using Xunit;

namespace XMIView.Tests
{
    public class PlayTests
    {
        [Fact]
        public void PlayConvertsTheSelectedEntryAndShowsIt()
        {
            // Removes leftover temp*.midi files from earlier runs.
            foreach (string old in Directory.GetFiles(Application.StartupPath, "temp*.midi"))
                File.Delete(old);
            var form = MyProject.Forms.Form1;
            // Resolves small.xmi against the starting directory before the next line changes it.
            string xmi = Path.GetFullPath("small.xmi");
            Directory.SetCurrentDirectory(Path.GetTempPath());
            form.folderNames = new[] { "first.xmi", xmi };
            form.lstFiles.Items.AddRange(new object[] { "first.xmi", "small.xmi" });
            form.lstFiles.SelectedIndex = 1;
            // Each Play call is expected to add one, so the first call writes temp{n}.midi and the
            // second temp{n+1}.midi.
            int n = Module2.numXMI;

            Module1.StartProcessing();

            // MThd is the standard MIDI header chunk ID.
            Assert.Equal("MThd", Encoding.ASCII.GetString(Module2.XmFileData, 0, 4));
            Assert.Equal(Application.StartupPath + @"\temp" + n + ".midi", Module2.Player.URL);
            Assert.Equal(xmi + ";  " + new FileInfo(xmi).Length, form.ToolStripStatusLabel1.Text);
            Assert.True(form.Button4.Enabled && form.Button5.Enabled);

            Module1.StartProcessing();

            Assert.Equal(Application.StartupPath + @"\temp" + (n + 1) + ".midi", Module2.Player.URL);

            File.WriteAllText("bad.xmi", "not music");
            form.folderNames[0] = Path.GetFullPath("bad.xmi");
            form.lstFiles.SelectedIndex = 0;
            var timer = new Timer { Interval = 200 };
            // Closes the most recently opened form so that a modal window raised by the failing
            // run cannot block the test.
            timer.Tick += (s, e) => Application.OpenForms[Application.OpenForms.Count - 1].Close();
            timer.Start();

            Module1.StartProcessing();

            timer.Stop();
            // Three calls, including the failed one, give n + 2.
            Assert.Equal(n + 2, Module2.numXMI);
            Assert.Equal(xmi + ";  " + new FileInfo(xmi).Length, form.ToolStripStatusLabel1.Text);
        }
    }
}
