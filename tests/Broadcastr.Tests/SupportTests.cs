/*
 * Runs the main window's support actions by calling its private handlers through Ui and answering
 * each dialog they raise. One test writes a marker line to the log window, sends the log, and
 * looks for the marker in the ftplog-* file that sorts last under Ui.StandIn's received folder.
 * The other test first checks the menu's up-to-date message. It then calls
 * DrariNexHelpers.CheckUpdates directly with an older version, and a Yes answer downloads the
 * update file into the temp folder.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuavaVik;
using SolviLixServer;
using Xunit;

namespace Broadcastr.Tests
{
    public class SupportTests
    {
        [Fact]
        public void TransmitLogSendsTheLogWindowToSupport()
        {
            mainForm main = Ui.NewMain();
            main.monitorMsg("marker line for support");
            List<string> seen = Ui.Answering(DialogResult.OK, () => Ui.Click(main, "transmitErrorLogToSupportToolStripMenuItem_Click"));
            Assert.Equal("Success: Log file was successfully submitted!", seen[0]);
            // Ordering by name and taking the last picks the highest-sorting ftplog-* file, since
            // files from earlier runs may still be in the folder.
            string latest = Directory.GetFiles(Path.Combine(Ui.StandIn, "received"), "ftplog-*").OrderBy(f => f).Last();
            Assert.Contains("marker line for support", File.ReadAllText(latest));
            main.Dispose();
        }

        [Fact]
        public void DownloadUpdateSaysWhenCurrentAndDownloadsANewerVersion()
        {
            mainForm main = Ui.NewMain();
            List<string> seen = Ui.Answering(DialogResult.OK, () => Ui.Click(main, "downloadUpdateToolStripMenuItem_Click"));
            Assert.Contains("You are currently running the most current version.", seen[0]);
            main.Dispose();

            string update = Path.Combine(Path.GetTempPath(), "BroadcastrUpdate.exe");
            // Deleting the file first means the later File.Exists check can only pass if this call
            // wrote it.
            File.Delete(update);
            DrariNexHelpers helper = new DrariNexHelpers();
            seen = Ui.Answering(DialogResult.Yes, () => helper.CheckUpdates("checkMyAppVersion", "6.0.0", "BroadcastrUpdate.exe", "broadcastr"));
            Assert.Contains("An update to broadcastr is available: Version 7.0.0", seen[0]);
            Assert.True(File.Exists(update));
        }
    }
}
