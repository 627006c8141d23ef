/*
 * Starts separate copies of the program under mono with one edition flag switched on in their
 * config, finds their windows through xdotool and checks how each edition starts. It then checks
 * in-process that a conference login lists events and that only stats files pass the software type
 * check. Dialogs raised inside the test process are answered through Ui.Answering, whose returned
 * list holds the texts the tests check.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using QuavaVik;
using SolviLixServer;
using Xunit;

namespace Broadcastr.Tests
{
    public class EditionTests
    {
        /// <summary>Starts a copy of the program with limited or licensed set to 1 in its config.</summary>
        private static Process StartEdition(string edition)
        {
            string bin = System.AppDomain.CurrentDomain.BaseDirectory;
            // Each edition gets its own temp folder, reused across runs, and every file of the
            // test output folder is copied over what is already there.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "broadcastr-" + edition)).FullName;
            foreach (string file in Directory.GetFiles(bin))
            {
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)), true);
            }
            string config = Path.Combine(dir, "SolviLixServer.exe.config");
            // The flag is switched by exact text replacement, so the config must hold that setting
            // with a newline and eight spaces before its 0 value; otherwise nothing changes and
            // the copy starts with the flag still off.
            File.WriteAllText(config, File.ReadAllText(config).Replace("<setting name=\"" + edition + "\" serializeAs=\"String\">\n        <value>0</value>", "<setting name=\"" + edition + "\" serializeAs=\"String\">\n        <value>1</value>"));
            // Removing the copied saved settings makes the program start as if none existed;
            // File.Delete does nothing when the file is absent.
            File.Delete(Path.Combine(dir, "DrariNexSettings.xml"));
            ProcessStartInfo start = new ProcessStartInfo("mono", "SolviLixServer.exe");
            start.WorkingDirectory = dir;
            start.UseShellExecute = false;
            return Process.Start(start);
        }

        /// <summary>The X window of that name, found with xdotool, or "" after 60 seconds.</summary>
        private static string FindWindow(string name)
        {
            // 120 tries 500 ms apart give the 60 seconds; xdotool prints one window id per line,
            // so the first match is taken.
            for (int i = 0; i < 120; i++)
            {
                Process xdo = Process.Start(new ProcessStartInfo("xdotool", "search --onlyvisible --name \"" + name + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
                string id = xdo.StandardOutput.ReadToEnd().Trim();
                xdo.WaitForExit();
                if (id != "")
                {
                    return id.Split('\n')[0];
                }
                Thread.Sleep(500);
            }
            return "";
        }

        [Fact]
        public void LicensedEditionEndsAtTheRefusedLicenceCheck()
        {
            Process program = StartEdition("licensed");
            string window = FindWindow("License check failed");
            Assert.NotEqual("", window);
            // Return dismisses the licence failure dialog, after which the program must exit with
            // code 1 within 30 seconds and the webservice.log under Ui.StandIn must show the
            // licence check request.
            Process.Start("xdotool", "key --window " + window + " Return").WaitForExit();
            Assert.True(program.WaitForExit(30000));
            Assert.Equal(1, program.ExitCode);
            Assert.Contains("POST checkLicense", File.ReadAllText(Path.Combine(Ui.StandIn, "webservice.log")));
        }

        [Fact]
        public void LimitedEditionShowsTheBrandingOfItsConfig()
        {
            Process program = StartEdition("limited");
            // xdotool treats the name as a regular expression, hence the escaped parentheses; the
            // process is killed before asserting so it does not outlive a failing test.
            string window = FindWindow("Conference Scoreboard Broadcastr \\(2020-2021\\) V7.0.0");
            program.Kill();
            program.WaitForExit();
            Assert.NotEqual("", window);
        }

        [Fact]
        public void LimitedEditionListsTheConferenceEvents()
        {
            mainForm main = Ui.NewMain();
            webSettings web = new webSettings(main, main.helper, "conference", "confpass", "getConferenceEvents");
            Assert.False(web.noEvents);
            Assert.Equal(3, Ui.Get<ListBox>(web, "listEvents").Items.Count);

            // A login that is not a conference one shows one message, answered OK, and leaves
            // noEvents set.
            List<string> seen = Ui.Answering(DialogResult.OK, () => web = new webSettings(main, main.helper, "coach", "secret", "getConferenceEvents"));
            Assert.True(web.noEvents);
            Assert.Contains("is not a conference login", seen[0]);
            main.Dispose();
        }

        [Fact]
        public void CheckSoftwareTypeTakesOnlyStatsFiles()
        {
            DrariNexHelpers helper = new DrariNexHelpers();
            Assert.True(helper.CheckSoftwareType(Ui.StatsFile("G1", 10)));
            string other = Path.Combine(Path.GetTempPath(), "broadcastr-tests/notstats.xml");
            File.WriteAllText(other, "<scoreboard/>");
            bool result = true;
            List<string> seen = Ui.Answering(DialogResult.OK, () => result = helper.CheckSoftwareType(other));
            Assert.False(result);
            Assert.StartsWith("Unsupported stats file", seen[0]);
        }
    }
}
