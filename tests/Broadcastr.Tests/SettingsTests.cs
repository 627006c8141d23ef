/*
 * Drives the advanced options dialog of a main window and the DrariNexSettings class directly. It
 * checks that edits are kept only on save, that each kind of setting survives a save and reload,
 * and that without a settings file the application settings keep the values.
 */
using System.IO;
using System.Windows.Forms;
using QuavaVik;
using SolviLixServer;
using Xunit;

namespace Broadcastr.Tests
{
    public class SettingsTests
    {
        private static AdvancedOptions Open(mainForm main)
        {
            // The click handler is invoked by name, and the dialog it opened is then read from the
            // main form's advancedOptions field.
            Ui.Call(main, "advancedBtn_Click", Ui.Get<Button>(main, "advancedBtn"), System.EventArgs.Empty);
            return Ui.Get<AdvancedOptions>(main, "advancedOptions");
        }

        [Fact]
        public void AdvancedSettingsOpenOnTransmissionAndSaveWhatIsEdited()
        {
            mainForm main = Ui.NewMain();
            AdvancedOptions options = Open(main);
            Assert.False(main.Enabled);
            Assert.Equal("transTab", Ui.Get<TabControl>(options, "copyTab").SelectedTab.Name);

            Ui.Get<TextBox>(options, "fileTxt").Text = "/tmp/stats/game.xml";
            Ui.Get<TextBox>(options, "ftpServerTxt").Text = "ftp.cloud.example";
            // Grid row 1 maps to destination index 2: after saving, its name shows as listXmit
            // item 2, and cells 6 and 7 come back as getFtpPassive(2) and getZzz(2).
            DataGridViewRow row = Ui.Get<DataGridView>(options, "dataGrid").Rows[1];
            row.Cells[0].Value = "Stadium Board";
            row.Cells[6].Value = true;
            row.Cells[7].Value = true;
            Ui.Get<TextBox>(options, "copyPathTxt").Text = "/tmp/a;/tmp/b";
            Ui.Get<CheckBox>(options, "chkHttpMode").Checked = true;
            Ui.Get<CheckBox>(options, "logChk").Checked = true;
            Ui.Get<ComboBox>(options, "comboVersion").SelectedIndex = 1;
            Ui.Click(options, "saveBtn_Click");

            Assert.True(main.Enabled);
            Assert.Equal("Stadium Board", Ui.Get<CheckedListBox>(main, "listXmit").Items[2]);
            // A fresh DrariNexSettings reads what saveBtn_Click stored, so these checks see the
            // saved values.
            DrariNexSettings set = new DrariNexSettings();
            Assert.Equal("/tmp/stats/game.xml", set.filePath);
            Assert.Equal("ftp.cloud.example", set.ftpAddress[0]);
            Assert.True(set.getFtpPassive(2));
            Assert.True(set.getZzz(2));
            Assert.Equal("/tmp/a;/tmp/b", set.netcopyPath);
            Assert.True(set.httpmode);
            Assert.True(set.logging);
            Assert.Equal(1, set.statcrewType);

            options = Open(main);
            Assert.Equal("ftp.cloud.example", Ui.Get<TextBox>(options, "ftpServerTxt").Text);
            Ui.Get<TextBox>(options, "ftpServerTxt").Text = "changed.example";
            // Cancelling drops the edit, so the saved address stays as before.
            Ui.Click(options, "cancelBtn_Click");
            Assert.Equal("ftp.cloud.example", new DrariNexSettings().ftpAddress[0]);
            main.Dispose();
        }

        [Fact]
        public void SettingsFileKeepsEachKindOfValue()
        {
            Ui.FreshSettings();
            DrariNexSettings set = new DrariNexSettings();
            // Without a settings file statcrewType starts at -1 and firstrun at true.
            Assert.Equal(-1, set.statcrewType);
            Assert.True(set.firstrun);
            set.statcrewType = 0;
            set.firstrun = false;
            set.bcsuser = "coach";
            set.ftpTitle[6] = "Last FTP";
            set.setActive(6, true);
            set.setFtpPassive(6, true);
            set.setZzz(5, true);
            set.password[1] = "ftp-secret";
            set.bcspass = "service-secret";
            set.Save();
            // Both passwords contain the word secret, yet the file holds neither in plain text,
            // while a reload still gives them back.
            Assert.DoesNotContain("secret", File.ReadAllText("DrariNexSettings.xml"));

            DrariNexSettings other = new DrariNexSettings();
            Assert.Equal(0, other.statcrewType);
            Assert.False(other.firstrun);
            Assert.Equal("coach", other.bcsuser);
            Assert.Equal("Last FTP", other.ftpTitle[6]);
            Assert.True(other.getActive(6));
            Assert.True(other.getFtpPassive(6));
            // Flags are kept per index: zzz set on 5 stays off on 6, and index 0 keeps its default
            // title.
            Assert.False(other.getZzz(6));
            Assert.True(other.getZzz(5));
            Assert.Equal("DrariNex Cloud", other.ftpTitle[0]);
            Assert.Equal("ftp-secret", other.password[1]);
            Assert.Equal("service-secret", other.bcspass);

            // ClearActives followed by Save turns off the active flag set earlier on index 6.
            other.ClearActives();
            other.Save();
            Assert.False(new DrariNexSettings().getActive(6));
        }

        [Fact]
        public void WithoutASettingsFileTheApplicationSettingsKeepEveryDestination()
        {
            QuavaVik.Properties.Settings app = QuavaVik.Properties.Settings.Default;
            try
            {
                // An empty settingsPath sends the values to the application settings; Reset in
                // finally restores their defaults for the other tests.
                app.settingsPath = "";
                DrariNexSettings set = new DrariNexSettings();
                set.ftpAddress[0] = "ftp.cloud.example";
                set.username[0] = "cloud";
                set.setFtpPassive(2, true);
                set.Save();

                DrariNexSettings other = new DrariNexSettings();
                Assert.Equal("ftp.cloud.example", other.ftpAddress[0]);
                Assert.Equal("cloud", other.username[0]);
                Assert.True(other.getFtpPassive(2));
            }
            finally
            {
                app.Reset();
            }
        }
    }
}
