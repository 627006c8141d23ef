/*
 * Checks the StatCrew side: configuring it from the main window when no legacy StatCrew is
 * installed, building the stats XML path from a sport's INI file, the IniFile reader and writer,
 * and the INI path chosen for each legacy sport.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Ini;
using QuavaVik;
using SolviLixServer;
using Xunit;

namespace Broadcastr.Tests
{
    public class StatCrewTests
    {
        private static string TempFile(string name, string text)
        {
            // All temp files share one broadcastr-tests folder, which the caller of TempFile("x",
            // "") then uses as the copy folder.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "broadcastr-tests")).FullName;
            string file = Path.Combine(dir, name);
            File.WriteAllText(file, text);
            return file;
        }

        [Fact]
        public void ConfigureStatCrewWithoutLegacyInstalledOffersManualMode()
        {
            mainForm main = Ui.NewMain();
            Ui.Answering(DialogResult.Yes, () => Ui.Click(main, "btnConfigCrew_Click"));
            Form read = Ui.Get<Form>(main, "readstatcrew");
            Assert.True(read.Visible);
            Assert.False(main.Enabled);

            Ui.Get<ComboBox>(read, "boxEvent").SelectedIndex = 0;
            // With no legacy StatCrew found the program says so; answering Yes leaves statcrewType
            // 1 saved and the main window enabled again.
            List<string> seen = Ui.Answering(DialogResult.Yes, () => Ui.Click(read, "btnConfig_Click"));
            Assert.StartsWith("StatCrew not found", seen[0]);
            Assert.Equal(1, new DrariNexSettings().statcrewType);
            Assert.True(main.Enabled);
            main.Dispose();
        }

        [Fact]
        public void ReadStatCrewBuildsTheXmlPathFromTheIniFile()
        {
            string copyDir = Path.GetDirectoryName(TempFile("x", ""));
            string ini = TempFile("BBALL.INI", "[General]\r\nName=Test\r\n[LiveHtml]\r\nCopyDir=" + copyDir + "\r\nXmlId=game1\r\n");
            readStatCrew read = new readStatCrew(new DrariNexHelpers());
            Assert.True(read.ReadStatCrew(ini));
            // The path is CopyDir, a backslash and XmlId plus .xml: CopyDir=/tmp/broadcastr-tests
            // with XmlId=game1 gives /tmp/broadcastr-tests\game1.xml.
            Assert.Equal(copyDir + "\\game1.xml", read.GetStatCrewFile());

            new IniFile(ini).IniWriteValue("LiveHtml", "XmlId", "");
            // A blank XmlId raises a warning, falls back to event and writes that name back into
            // the INI file.
            List<string> seen = Ui.Answering(DialogResult.Yes, () => Assert.True(read.ReadStatCrew(ini)));
            Assert.Contains("XML Filename has been left blank", seen[0]);
            Assert.Equal(copyDir + "\\event.xml", read.GetStatCrewFile());
            Assert.Equal("event", new IniFile(ini).IniReadValue("LiveHtml", "XmlId"));
        }

        [Fact]
        public void IniFileReadsAndWritesOneKeyAndKeepsTheRest()
        {
            string ini = TempFile("TASFB.INI", "; StatCrew\r\n[LiveHtml]\r\nCopyDir=c:\\xml\r\n\r\n[Other]\r\nKey=1\r\n");
            IniFile file = new IniFile(ini);
            // Section and key names match regardless of case; a missing key, section or file reads
            // as an empty string.
            Assert.Equal("c:\\xml", file.IniReadValue("livehtml", "COPYDIR"));
            Assert.Equal("", file.IniReadValue("LiveHtml", "XmlId"));
            Assert.Equal("", file.IniReadValue("Missing", "Key"));
            Assert.Equal("", new IniFile(ini + ".none").IniReadValue("LiveHtml", "CopyDir"));

            file.IniWriteValue("LiveHtml", "XmlId", "event");
            file.IniWriteValue("LiveHtml", "CopyDir", "d:\\stats");
            file.IniWriteValue("New", "A", "b");
            Assert.Equal("event", file.IniReadValue("LiveHtml", "XmlID"));
            Assert.Equal("d:\\stats", file.IniReadValue("LiveHtml", "CopyDir"));
            Assert.Equal("b", file.IniReadValue("New", "A"));
            Assert.Equal("1", file.IniReadValue("Other", "Key"));
            // Writing replaces a value in place, appends a new key at the end of its section and
            // adds a new section, leaving the comment and other sections as they were.
            Assert.StartsWith("; StatCrew\r\n[LiveHtml]\r\nCopyDir=d:\\stats\r\nXmlId=event\r\n\r\n[Other]", File.ReadAllText(ini));
        }

        [Fact]
        public void GetIniPathKnowsEachLegacySport()
        {
            // Both sport names and game codes are accepted; an unknown code such as tngame throws
            // NotSupportedException.
            Assert.Equal(DrariNexHelpers.FBGAME_INI_PATH, DrariNexHelpers.GetIniPath("football"));
            Assert.Equal(DrariNexHelpers.SOGAME_INI_PATH, DrariNexHelpers.GetIniPath("sogame"));
            Assert.Equal(DrariNexHelpers.HKGAME_INI_PATH, DrariNexHelpers.GetIniPath("ice hockey"));
            Assert.Throws<NotSupportedException>(() => DrariNexHelpers.GetIniPath("tngame"));
        }
    }
}
