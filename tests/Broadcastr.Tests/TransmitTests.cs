/*
 * Drives the main window through whole transmission runs. Most tests load an event through the web
 * settings, point the saved settings at a stats file of their own, and click start. They then pump
 * messages until the files under Ui.StandIn show the expected score and every Transmitter is idle.
 * Changes are made by rewriting the stats file or the server's data.xml, and the dialogs raised
 * along the way are answered by Ui.Answering, which returns their text for checks. Most tests end
 * by clicking stop, waiting until isTransmitting is false, and disposing the window. The last two
 * tests build a Transmitter and a PostTransmitter alone to check how a refused login turns the
 * light red.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using QuavaVik;
using SolviLix;
using SolviLixServer;
using Xunit;

namespace Broadcastr.Tests
{
    public class TransmitTests
    {
        /// <summary>
        /// Builds a main window on default settings and loads the first listed event (index 0) as
        /// coach. It then sets and saves the stats file path, so that a later start reads that
        /// file.
        /// </summary>
        private static mainForm LoadedMain(string stats)
        {
            mainForm main = Ui.NewMain();
            Ui.LoadEvent(main, "coach", "secret", 0);
            main.helper.set.filePath = stats;
            main.helper.set.Save();
            return main;
        }

        /// <summary>
        /// Reads the private isTransmitting flag by reflection; the tests use it to tell whether a
        /// run is active.
        /// </summary>
        private static bool Transmitting(mainForm main)
        {
            return Ui.Get<bool>(main, "isTransmitting");
        }

        /// <summary>Every send is done and the stats file is watched again.</summary>
        private static bool Idle(mainForm main)
        {
            // The watcher and the trans list are fetched again on each call, so each poll sees the
            // current ones. TrueForAll on an empty list gives true, so with no transmitters only
            // the watcher decides.
            return Ui.Get<FileSystemWatcher>(main, "watcher").EnableRaisingEvents && Ui.Get<List<Transmitter>>(main, "trans").TrueForAll(t => !t.IsStarting && !t.IsTransmitting);
        }

        /// <summary>The timed event refresh, while the server gives destination 1 a new title.</summary>
        private static void RefreshWithANewTitle(mainForm main)
        {
            // The file's text is kept so the finally below can put back exactly what was there.
            string data = Path.Combine(Ui.StandIn, "data.xml");
            string saved = File.ReadAllText(data);
            try
            {
                // Replace changes nothing if the exact title text is absent, in which case the
                // refresh would see no change in the event.
                File.WriteAllText(data, saved.Replace("<Title>Team Site FTP</Title>", "<Title>Team Site Live</Title>"));
                // Calls the timer's handler directly with null sender and args instead of waiting
                // for the timer to fire.
                Ui.Call(main, "EventConfigTimerElapsed", null, null);
            }
            finally
            {
                // Runs even if the handler throws, so data.xml always goes back to the original
                // event for the tests that follow.
                File.WriteAllText(data, saved);
            }
        }

        [Fact]
        public void FtpModeUploadsResendsOnChangeAndStops()
        {
            string stats = Ui.StatsFile("G1", 30);
            mainForm main = LoadedMain(stats);
            // Three destinations are checked: the cloud file named by event 101, destination 1
            // under /live, and destination 2's bbgame.xml.
            string cloud = Path.Combine(Ui.StandIn, "ftp/cloud/cloud/101/101.xml");
            string team = Path.Combine(Ui.StandIn, "ftp/dest1/live/live.xml");
            string radio = Path.Combine(Ui.StandIn, "ftp/dest2/bbgame.xml");

            Ui.Click(main, "startBtn_Click");
            // All three files must show score 30 and every send must have finished before the
            // resend is tested.
            Assert.True(Ui.WaitFor(() => Ui.ReadOrEmpty(cloud).Contains("score=\"30\"") && Ui.ReadOrEmpty(team).Contains("score=\"30\"") && Ui.ReadOrEmpty(radio).Contains("score=\"30\"") && Idle(main)));
            // The destination 1 file carries the same 101 that names the cloud folder.
            Assert.Contains("sbid=\"101\"", File.ReadAllText(team));

            // Only the stats file is rewritten here, with no click; the window's watcher has to
            // notice the change and resend.
            Ui.StatsFile("G1", 32);
            Assert.True(Ui.WaitFor(() => Ui.ReadOrEmpty(team).Contains("score=\"32\"") && Ui.ReadOrEmpty(radio).Contains("score=\"32\"") && Idle(main)));

            // Exit from the menu asks first while transmitting; No keeps it running.
            List<string> seen = Ui.Answering(DialogResult.No, () => Ui.Click(main, "exitToolStripMenuItem_Click"));
            Assert.Contains("Exiting this program will stop transmitting stats", seen[0]);
            Assert.True(Transmitting(main));

            // So does closing the window, and nothing else closes.
            Form other = new Form();
            other.Show();
            // Cancel starts as false, so a true value afterwards can only come from the handler.
            FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            seen = Ui.Answering(DialogResult.No, () => Ui.Call(main, "mainForm_FormClosing", main, closing));
            Assert.True(closing.Cancel);
            // Exactly one prompt is expected for the close.
            Assert.Single(seen);
            Assert.False(other.IsDisposed);
            other.Dispose();

            Ui.Click(main, "stopBtn_Click");
            Assert.True(Ui.WaitFor(() => !Transmitting(main)));
            // The start button's text goes back to Start Transmitting once the run has stopped.
            Assert.Equal("Start Transmitting", Ui.Get<Button>(main, "startBtn").Text);
            main.Dispose();
        }

        [Fact]
        public void AnEmptyStatsFileCancelsTheStart()
        {
            string stats = Ui.StatsFile("G1", 30);
            // The path still exists but holds no XML, so the start fails while reading the file
            // rather than finding it.
            File.WriteAllText(stats, "");
            mainForm main = LoadedMain(stats);
            List<string> seen = Ui.Answering(DialogResult.OK, () => Ui.Click(main, "startBtn_Click"));
            Assert.Contains("trouble accessing your StatCrew XML file", seen[0]);
            Assert.False(Transmitting(main));
            Assert.Equal("Start Transmitting", Ui.Get<Button>(main, "startBtn").Text);
            // The Load new event button is expected to be usable again after the cancelled start.
            Assert.True(Ui.Get<Button>(main, "btnWeb").Enabled);
            main.Dispose();
        }

        [Fact]
        public void ANewStatsFileWhileTransmittingRestartsOnIt()
        {
            string stats = Ui.StatsFile("G1", 80);
            mainForm main = LoadedMain(stats);
            Ui.Click(main, "startBtn_Click");
            Assert.True(Ui.WaitFor(() => Idle(main)));

            string cloud = Path.Combine(Ui.StandIn, "ftp/cloud/cloud/101/101.xml");
            // The new file sits beside the old one and differs only in the score, 80 becoming 81.
            string next = Path.Combine(Path.GetDirectoryName(stats), "next.xml");
            File.WriteAllText(next, File.ReadAllText(stats).Replace("score=\"80\"", "score=\"81\""));
            main.helper.set.filePath = next;
            main.helper.set.Save();
            // The interrupt handler is called directly, and OK answers any dialog it raises.
            Ui.Answering(DialogResult.OK, () => Ui.Call(main, "helper_InterruptTransmission"));
            // The cloud file can only show 81 if the restarted run read next.xml, since the old
            // file still says 80.
            Assert.True(Ui.WaitFor(() => Transmitting(main) && Idle(main) && Ui.ReadOrEmpty(cloud).Contains("score=\"81\"")));

            Ui.Click(main, "stopBtn_Click");
            Assert.True(Ui.WaitFor(() => !Transmitting(main)));
            main.Dispose();
        }

        [Fact]
        public void AChangedGameAsksAndNoStopsTheTransmission()
        {
            string stats = Ui.StatsFile("G1", 61);
            mainForm main = LoadedMain(stats);
            Ui.Click(main, "startBtn_Click");
            string team = Path.Combine(Ui.StandIn, "ftp/dest1/live/live.xml");
            string cloud = Path.Combine(Ui.StandIn, "ftp/cloud/cloud/101/101.xml");
            string radio = Path.Combine(Ui.StandIn, "ftp/dest2/bbgame.xml");
            Assert.True(Ui.WaitFor(() => Ui.ReadOrEmpty(team).Contains("score=\"61\"") && Ui.ReadOrEmpty(cloud).Contains("score=\"61\"") && Ui.ReadOrEmpty(radio).Contains("score=\"61\"") && Idle(main)));

            // The stats file is rewritten inside the action, so the change prompt raised from the
            // watcher is answered No while WaitFor pumps messages. The No answer ends the
            // transmission.
            List<string> seen = Ui.Answering(DialogResult.No, () =>
            {
                Ui.StatsFile("G2", 61);
                Assert.True(Ui.WaitFor(() => !Transmitting(main)));
            });
            Assert.Contains("Game XML Has changed!", seen[0]);
            // Destination 1 never receives the G2 game after the No answer.
            Assert.DoesNotContain("gameid=\"G2\"", File.ReadAllText(team));
            main.Dispose();
        }

        [Fact]
        public void TheTimedRefreshRestartsARunningTransmissionWhenTheEventChanged()
        {
            mainForm main = LoadedMain(Ui.StatsFile("G1", 70));
            // The event timer is set before the start, as the window would do it, and is stopped
            // again before the stop click.
            Ui.Call(main, "setEventConfigTimer");
            Ui.Click(main, "startBtn_Click");
            Assert.True(Ui.WaitFor(() => Idle(main)));

            RefreshWithANewTitle(main);
            // The log line with the new title shows that the restarted run uses the settings
            // reloaded from data.xml.
            Assert.True(Ui.WaitFor(() => Transmitting(main) && Idle(main) && main.getLogText().Contains("Team Site Live - Upload successful!")));
            Assert.Contains("Event settings reloaded from server. Settings updated!", main.getLogText());
            Ui.Call(main, "stopEventConfigTimer");
            Ui.Click(main, "stopBtn_Click");
            Assert.True(Ui.WaitFor(() => !Transmitting(main)));
            main.Dispose();
        }

        [Fact]
        public void HttpModeFromTheMenuPostsTheStatsFile()
        {
            string stats = Ui.StatsFile("G1", 41);
            mainForm main = LoadedMain(stats);
            // Checking the menu item stores httpmode, as the freshly read DrariNexSettings on the
            // next line shows.
            Ui.Get<ToolStripMenuItem>(main, "httpModeMenuItem").Checked = true;
            Assert.True(new DrariNexSettings().httpmode);
            // HTTP posts for event 101 land in received/event-101.xml, while destination 2 is
            // still checked in its FTP folder.
            string received = Path.Combine(Ui.StandIn, "received/event-101.xml");
            string radio = Path.Combine(Ui.StandIn, "ftp/dest2/bbgame.xml");

            Ui.Click(main, "startBtn_Click");
            Assert.True(Ui.WaitFor(() => Ui.ReadOrEmpty(received).Contains("score=\"41\"")));
            Assert.True(Ui.WaitFor(() => Ui.ReadOrEmpty(radio).Contains("score=\"41\"")));

            Ui.StatsFile("G1", 43);
            Assert.True(Ui.WaitFor(() => Ui.ReadOrEmpty(received).Contains("score=\"43\"")));

            // The timed refresh of a changed event restarts the run, which goes on sending.
            Ui.Call(main, "setEventConfigTimer");
            RefreshWithANewTitle(main);
            Ui.Call(main, "stopEventConfigTimer");
            // Waits on the re-enabled watcher rather than on Idle, because the next step depends
            // on the watcher seeing the rewrite.
            Assert.True(Ui.WaitFor(() => Transmitting(main) && Ui.Get<FileSystemWatcher>(main, "watcher").EnableRaisingEvents));
            Ui.StatsFile("G1", 45);
            Assert.True(Ui.WaitFor(() => Ui.ReadOrEmpty(received).Contains("score=\"45\"")));
            Ui.Click(main, "stopBtn_Click");
            // Here the flag is expected to be clear straight after the stop click, without
            // waiting.
            Assert.False(Transmitting(main));
            main.Dispose();
        }

        [Fact]
        public void NetworkCopyCopiesToEachFolder()
        {
            string stats = Ui.StatsFile("G1", 50);
            mainForm main = LoadedMain(stats);
            string a = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "broadcastr-tests/copyA")).FullName;
            string b = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "broadcastr-tests/copyB")).FullName;
            // Both folders go in one setting, separated by a semicolon.
            main.helper.set.netcopyPath = a + ";" + b;
            main.helper.set.netcopyFilename = "scoreboard.xml";
            main.helper.set.netcopyActive = true;
            main.helper.set.Save();
            // RefreshSettings lets the already built window take up the network copy values just
            // saved.
            main.RefreshSettings();

            Ui.Click(main, "startBtn_Click");
            // The test waits on the second folder and then reads the first at once, so it expects
            // the first copy to exist by the time the second does.
            Assert.True(Ui.WaitFor(() => Ui.ReadOrEmpty(Path.Combine(b, "scoreboard.xml")).Contains("score=\"50\"")));
            Assert.Contains("score=\"50\"", File.ReadAllText(Path.Combine(a, "scoreboard.xml")));
            Assert.True(Ui.WaitFor(() => Idle(main)));
            Ui.Click(main, "stopBtn_Click");
            Assert.True(Ui.WaitFor(() => !Transmitting(main)));
            main.Dispose();
        }

        [Fact]
        public void AWrongFtpPasswordRaisesTheStartError()
        {
            string stats = Ui.StatsFile("G1", 30);
            // The password "wrong" makes the FTP login to destination 1 fail.
            FTPInfo ftp = new FTPInfo("127.0.0.1", "dest1", "wrong", stats, "/live", "live.xml", true);
            Transmitter t = new Transmitter(ftp, new TransmitterSettings("Team Site FTP", 1, false, null, false));
            TransmitterEventArgs error = null;
            TransmitterEventArgs light = null;
            // Each handler keeps only the last event it receives.
            t.TransmitterStartErrorEvent += e => error = e;
            t.TransmitterLightEvent += e => light = e;
            // Start runs inside Answering, and exactly one dialog is expected from the refused
            // login.
            List<string> seen = Ui.Answering(DialogResult.OK, () => t.Start());
            Assert.Contains("username/password you have supplied is incorrect", error.message);
            Assert.Equal(TransmitterEventArgs.Light.red, light.light);
            Assert.Single(seen);
        }

        [Fact]
        public void AnErrorReplyTurnsTheHttpLightRed()
        {
            PostTransmitter poster = new PostTransmitter("http://api.scorefeed.example/ws/", "coach", "wrong", "101");
            TransmitterEventArgs light = null;
            poster.TransmitterLightEvent += e => light = e;
            poster.XmlFile = Ui.StatsFile("G1", 30);
            // transmitFile runs on the test thread; the light event carries the server's error
            // text.
            poster.transmitFile();
            Assert.Equal(TransmitterEventArgs.Light.red, light.light);
            Assert.Contains("Invalid user name or password", light.message);
        }
    }
}
