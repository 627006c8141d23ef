/*
 * Shows a main window and waits for its start-up to settle, checking which dialogs it raises, how
 * it handles the StatCrew version question on first run and which web service address it ends
 * with. It also checks that DialogForm buttons close their form.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using QuavaVik;
using SolviLix;
using SolviLixServer;
using Xunit;

namespace Broadcastr.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartFindsTheServiceAndAsksTheStatCrewVersionOnce()
        {
            mainForm main = Ui.NewMain();
            DrariNexSettings set = main.helper.set;
            // Every dialog is answered No; the first run asks the StatCrew version once, No leaves
            // statcrewType 1, and an upgrade notice follows.
            List<string> seen = Ui.Answering(DialogResult.No, () =>
            {
                main.Show();
                Assert.True(Ui.WaitFor(() => !set.firstrun && main.Enabled));
            });
            main.Dispose();

            Assert.Equal(2, seen.Count);
            Assert.StartsWith("StatCrew version", seen[0]);
            Assert.StartsWith("Upgrade complete", seen[1]);
            Assert.Equal(1, new DrariNexSettings().statcrewType);
            Assert.Equal("http://api.scorefeed.example/ws/", set.webServiceAddress);
            // Three pings in a row must each succeed against the address start-up settled on.
            for (int i = 0; i < 3; i++)
            {
                Assert.True(Transmitter.checkService(set.webServiceAddress + "?command=ping"));
            }
        }

        [Fact]
        public void DialogButtonsCloseTheDialog()
        {
            Button yes = new Button();
            yes.DialogResult = DialogResult.Yes;
            // A button with a DialogResult ends a modal dialog with that result; a button without
            // one still hides a modeless form.
            DialogForm form = new DialogForm("text", "caption", new Button[] { yes });
            form.Shown += (s, e) => yes.PerformClick();
            Assert.Equal(DialogResult.Yes, form.ShowDialog());

            Button plain = new Button();
            form = new DialogForm("text", "caption", new Button[] { plain });
            form.Show();
            plain.PerformClick();
            Assert.False(form.Visible);
        }

        [Fact]
        public void StartFallsBackWhenTheServiceAndPrimaryDoNotAnswer()
        {
            mainForm main = Ui.NewMain();
            DrariNexSettings set = main.helper.set;
            // Service and primary both point at a local address where nothing answers, so start-up
            // has to move to the backup address; with firstrun off and the version set, the only
            // dialog left is the offer to load an event.
            set.webServiceAddress = set.webserverPrimaryAddress = "http://127.0.0.1:9/ws/";
            set.statcrewType = 1;
            set.firstrun = false;
            set.Save();
            List<string> seen = Ui.Answering(DialogResult.No, () =>
            {
                main.Show();
                Assert.True(Ui.WaitFor(() => main.Enabled && LoadPanelHidden(main)));
            });
            main.Dispose();

            Assert.Equal("http://backup.scorefeed.example/ws/", set.webServiceAddress);
            Assert.Single(seen);
            Assert.Contains("Would you like to load a new event?", seen[0]);
        }

        private static bool LoadPanelHidden(mainForm main)
        {
            return Ui.Get<System.Windows.Forms.Panel>(main, "panelLoad").Visible == false;
        }
    }
}
