/*
 * Loads events into a main window through the Ui helper and checks what the window, the settings
 * and the helper hold afterwards, how a changed event configuration is taken up on reload, and
 * that importing a document that is not a configuration leaves the saved settings alone.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;
using QuavaVik;
using SolviLixServer;
using Xunit;

namespace Broadcastr.Tests
{
    public class EventTests
    {
        [Fact]
        public void LoadNewEventFillsTheMainWindow()
        {
            mainForm main = Ui.NewMain();
            // An empty list means loading the event showed no dialog at all.
            Assert.Empty(Ui.LoadEvent(main, "coach", "secret", 0));

            DrariNexSettings set = main.helper.set;
            CheckedListBox list = Ui.Get<CheckedListBox>(main, "listXmit");
            Assert.True(main.Enabled);
            // Title and date are joined by a CRLF in the text box.
            Assert.Equal("Valley State vs. River Tech (Men's Basketball)\r\n(2024-02-17)", Ui.Get<TextBox>(main, "txtCurrentEvent").Text);
            Assert.Equal("Team Site FTP", list.Items[1]);
            Assert.True(list.GetItemChecked(1));
            Assert.False(list.GetItemChecked(3));
            Assert.Equal("127.0.0.1", set.ftpAddress[0]);
            Assert.Equal("/cloud/101", set.ftpPath[0]);
            Assert.Equal("/live", set.ftpPath[1]);
            Assert.False(set.getFtpPassive(2));
            Assert.Equal("101", main.helper.EventId);
            Assert.Equal("bbgame", main.helper.EventType);
            main.Dispose();
        }

        [Fact]
        public void AWrongPasswordShowsTheServersError()
        {
            mainForm main = Ui.NewMain();
            var seen = Ui.LoadEvent(main, "coach", "wrong", 0);
            Assert.Single(seen);
            Assert.Contains("Invalid user name or password", seen[0]);
            // After a refused login no event is loaded, so EventId stays null.
            Assert.Null(main.helper.EventId);
            main.Dispose();
        }

        [Fact]
        public void ReloadTakesUpOnlyAChangedConfiguration()
        {
            mainForm main = Ui.NewMain();
            Ui.LoadEvent(main, "coach", "secret", 0);
            webSettings web = Ui.Get<webSettings>(main, "webSettings");
            // Reloading an unchanged configuration gives false; once the title in data.xml changes
            // it gives true and takes up the new title, and passing true gives true even though
            // that change was just taken up.
            Assert.False(web.ReloadEventInfo(false));

            string data = Path.Combine(Ui.StandIn, "data.xml");
            string saved = File.ReadAllText(data);
            // data.xml is restored in finally so later tests see the original event.
            try
            {
                File.WriteAllText(data, saved.Replace("River Tech (Men's Basketball)", "River Tech (Rescheduled)"));
                Assert.True(web.ReloadEventInfo(false));
                Assert.Equal("Valley State vs. River Tech (Rescheduled)", main.helper.EventTitle);
                Assert.True(web.ReloadEventInfo(true));
            }
            finally
            {
                File.WriteAllText(data, saved);
            }
            main.Dispose();
        }

        [Fact]
        public void ImportIgnoresADocumentThatIsNotAConfiguration()
        {
            Ui.FreshSettings();
            DrariNexHelpers helper = new DrariNexHelpers();
            helper.set.ftpAddress[0] = "ftp.example";
            helper.set.Save();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<BCSError><error>no</error></BCSError>");
            helper.ImportSettings(doc, false);
            // A new DrariNexSettings reads the saved file again, showing the import wrote nothing
            // over the saved address.
            Assert.Equal("ftp.example", new DrariNexSettings().ftpAddress[0]);
            Assert.Null(helper.EventTitle);
        }
    }
}
