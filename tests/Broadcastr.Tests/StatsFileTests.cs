/*
 * Works on stats files made by Ui.StatsFile, which the checks here treat as basketball files:
 * reading the game identity, writing the event and alternate ids into the file, and checking the
 * file's sport against the loaded event.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using QuavaVik;
using Xunit;

namespace Broadcastr.Tests
{
    public class StatsFileTests
    {
        [Fact]
        public void GetEventXmlIdReadsTheGameIdentity()
        {
            DrariNexHelpers helper = new DrariNexHelpers();
            DrariNexHelpers.XmlInfo info = helper.GetEventXmlID(Ui.StatsFile("G7", 10));
            Assert.Equal("G7", info.gameid);
            Assert.Equal("2/17/2024", info.gamedate);
            Assert.Equal("River Tech", info.visitor);
            Assert.Equal("Valley State", info.home);
            string other = Path.Combine(Path.GetTempPath(), "broadcastr-tests/other.xml");
            File.WriteAllText(other, "<fbgame/>");
            // A bare fbgame element with no game data gives null.
            Assert.Null(helper.GetEventXmlID(other));
        }

        [Fact]
        public void AddGametrackerToXmlAddsTheIdsToTheSportElement()
        {
            DrariNexHelpers helper = new DrariNexHelpers();
            helper.EventId = "101";
            helper.EventGTID = "GT55";
            helper.EventType = "bbgame";
            string file = Ui.StatsFile("G1", 10);
            // Success returns an empty string; the event id goes in as an sbid attribute and the
            // alternate id as a gametracker element.
            Assert.Equal("", helper.AddGametrackerToXml(file));
            string text = File.ReadAllText(file);
            Assert.Contains("sbid=\"101\"", text);
            Assert.Contains("<gametracker gameid=\"GT55\"", text);

            helper.EventGTID = "GT56";
            // Running it again on the same file updates the gametracker id.
            Assert.Equal("", helper.AddGametrackerToXml(file));
            Assert.Contains("<gametracker gameid=\"GT56\"", File.ReadAllText(file));

            helper.EventType = "fbgame";
            // With an fbgame event and a basketball file nothing is added and the sport warning is
            // returned instead.
            Assert.Equal("Alternate ID not added to file. XML sport may not match sport of loaded event.", helper.AddGametrackerToXml(Ui.StatsFile("G1", 10)));
        }

        [Fact]
        public void CheckStatsTypeAsksWhenTheSportDiffersFromTheEvent()
        {
            DrariNexHelpers helper = new DrariNexHelpers();
            string file = Ui.StatsFile("G1", 10);
            helper.EventId = "102";
            helper.EventType = "bbgame";
            // Matching sports give true with no dialog; a mismatch asks, with Cancel giving false
            // and OK giving true.
            Assert.True(helper.CheckStatsType(file));

            helper.EventType = "fbgame";
            bool result = true;
            List<string> seen = Ui.Answering(DialogResult.Cancel, () => result = helper.CheckStatsType(file));
            Assert.False(result);
            Assert.Contains("'Basketball' and the currently loaded event is for the sport of 'Football'", seen[0]);
            Ui.Answering(DialogResult.OK, () => result = helper.CheckStatsType(file));
            Assert.True(result);

            helper.EventType = "gmgame";
            // gmgame is accepted for the basketball file without any dialog being answered.
            Assert.True(helper.CheckStatsType(file));
        }
    }
}
