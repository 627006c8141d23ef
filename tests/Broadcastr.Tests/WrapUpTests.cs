/*
 * Runs the wrap-up form of the main window against the server. After an event is loaded, the
 * complete and NCAA boxes are ticked, the codes are filled in and the visitor radio is chosen.
 * Submitting then shows a result dialog, hides the form, re-enables the main window and writes
 * complete-102.xml under Ui.StandIn. Without a loaded event, the finish button only shows a
 * message and CompleteEvent returns false.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using QuavaVik;
using SolviLixServer;
using Xunit;

namespace Broadcastr.Tests
{
    public class WrapUpTests
    {
        [Fact]
        public void WrapUpRecordsTheFlagsAndNcaaCodesOnTheServer()
        {
            mainForm main = Ui.NewMain();
            // Index 1 selects the second listed event, whose id 102 names the file checked below.
            Ui.LoadEvent(main, "coach", "secret", 1);
            Ui.Click(main, "btnFinish_Click");
            Form finish = Ui.Get<Form>(main, "finishsettings");
            Ui.Get<CheckBox>(finish, "chkComplete").Checked = true;
            Ui.Get<CheckBox>(finish, "chkNcaa").Checked = true;
            Ui.Get<TextBox>(finish, "txtHome").Text = "VS";
            Ui.Get<TextBox>(finish, "txtVisitor").Text = "MA";
            // With the visitor radio chosen, the visitor code MA is expected as the recorded
            // reporter.
            Ui.Get<RadioButton>(finish, "radioVisitor").Checked = true;
            List<string> seen = Ui.Answering(DialogResult.OK, () => Ui.Click(finish, "btnSubmit_Click"));

            Assert.StartsWith("Wrap Event Results", seen[0]);
            Assert.Contains("marked complete", seen[0]);
            // After the submit, the finish form is hidden and the main window is enabled again.
            Assert.False(finish.Visible);
            Assert.True(main.Enabled);
            string recorded = File.ReadAllText(Path.Combine(Ui.StandIn, "received/complete-102.xml"));
            Assert.Contains("reporter=\"MA\"", recorded);
            Assert.True(main.helper.EventCompleted);
            main.Dispose();
        }

        [Fact]
        public void WrapUpWithoutAnEventSaysSoAndSendsNothing()
        {
            mainForm main = Ui.NewMain();
            List<string> seen = Ui.Answering(DialogResult.OK, () => Ui.Click(main, "btnFinish_Click"));
            Assert.Contains("No event has been loaded", seen[0]);
            Assert.True(main.Enabled);
            // Called directly with no event loaded, CompleteEvent reports failure even with the
            // complete flag set.
            Assert.False(main.helper.CompleteEvent(true, false, false, null, false, "", "", "H", ""));
            main.Dispose();
        }
    }
}
