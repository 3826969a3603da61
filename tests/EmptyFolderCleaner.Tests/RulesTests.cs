/*
 * Tests the helpers behind the window without opening it: TranslateHelper lookups, XmlHelper
 * reading and writing, SettingsHelper lists and recent filters, RegexHelper patterns and
 * UpdateHelper's weekly check. The constructor calls App.Reset before each test. Several tests set
 * SettingsHelper lists and then call Initialize or InitializeRegex, so the helpers rebuild from
 * the values just stored.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace EmptyFolderCleaner.Tests
{
    /// <summary>
    /// The rules the jobs rest on: texts, the settings file, patterns and the update check.
    /// </summary>
    public class RulesTests
    {
        public RulesTests()
        {
            App.Reset();
        }

        [Fact]
        public void TranslateGivesTheEntryOrTheTextItself()
        {
            // A known short key returns the full sentence, and an unknown text comes back
            // unchanged.
            Assert.Equal("Warning : It is advised to consider only Folders with Empty or Junk Subfolders as Empty in order to avoid deleting important Folders !",
                TranslateHelper.Translate("Warning : It is advised to consider only Folders with Empty or Junk Subfolders as Empty"));
            Assert.Equal("No such entry", TranslateHelper.Translate("No such entry"));
        }

        [Fact]
        public void XmlHelperWritesElementsAndAttributesThatLoadAgain()
        {
            var xml = new XmlHelper();
            xml.FilePath = Path.Combine(App.Home, "x.xml");
            File.WriteAllText(xml.FilePath, "<Settings><A>1</A><List /></Settings>");
            xml.Load();
            xml.SetElementText("//A", "2");
            var item = xml.AddChildToElement((System.Xml.XmlElement)xml.doc.SelectSingleNode("//List"), "Item", "text");
            xml.AddAttributeToElement(item, "Key", "value");
            xml.Save();
            // Loading again reads back only what Save wrote to the file.
            xml.Load();
            Assert.Equal("2", xml.GetElementText("//A"));
            Assert.Equal("text", xml.GetElementText("//List/Item[@Key='value']"));
            // Asking for an element that is not there throws instead of returning null.
            Assert.Throws<NullReferenceException>(() => xml.GetElementText("//Missing"));
        }

        [Fact]
        public void SettingsListsAreWrittenAndReadBack()
        {
            SettingsHelper.JunkFiles = new List<string> { "a.tmp", "Regex : b.*" };
            SettingsHelper.IgnoreDirectoriesExact = new List<bool> { true, false };
            SettingsHelper.UndoFiles = new List<UndoFile> { new UndoFile { Date = "d", XmlFile = "x.xml", ZipFile = "z.zip" } };
            // Initialize reads the settings file again, so the assertions show the lists survived
            // a save and load.
            SettingsHelper.Initialize();
            Assert.Equal(new[] { "a.tmp", "Regex : b.*" }, SettingsHelper.JunkFiles);
            Assert.Equal(new[] { true, false }, SettingsHelper.IgnoreDirectoriesExact);
            Assert.Equal("z.zip", SettingsHelper.UndoFiles.Single().ZipFile);
        }

        [Fact]
        public void RecentFiltersPutTheNewestFirstWithoutRepeatsAndKeepThirteen()
        {
            var cmb = new ComboBox();
            // f0 to f14 are added, then f10 again. f10 moves to the front without a repeat, and
            // only 13 entries are kept, so f0 and f1 drop off.
            for (int i = 0; i < 15; i++) SettingsHelper.AddRecentFilter("f" + i, cmb);
            SettingsHelper.AddRecentFilter("f10", cmb);
            SettingsHelper.FillRecentFilters(cmb);
            Assert.Equal(new[] { "f10", "f14", "f13", "f12", "f11", "f9", "f8", "f7", "f6", "f5", "f4", "f3", "f2" }, cmb.Items.Cast<string>());
        }

        [Fact]
        public void PatternsMatchWildcardsRegularExpressionsAndExactFolders()
        {
            var root = Dirs.Make("exact/below");
            SettingsHelper.IgnoreDirectories = new List<string> { "tmp?", "Regex : cache[0-9]+", root + "/exact" };
            SettingsHelper.JunkFiles = new List<string> { "*.bak" };
            SettingsHelper.ProtectedFiles = new List<string> { "Regex : keep\\.(txt|md)" };
            RegexHelper.InitializeRegex();
            // tmp? ignores case and stands for exactly one character, so it matches TMP1 but not
            // tmp12. The pattern cache[0-9]+ needs at least one digit, so cache alone does not
            // match.
            Assert.True(RegexHelper.IsIgnoreDirectory("/a/TMP1"));
            Assert.False(RegexHelper.IsIgnoreDirectory("/a/tmp12"));
            Assert.True(RegexHelper.IsIgnoreDirectory("/a/cache42"));
            Assert.False(RegexHelper.IsIgnoreDirectory("/a/cache"));
            // An exact folder covers itself and the folders below it, but not the same name
            // elsewhere or a sibling whose name only starts with it, such as exactly.
            Assert.True(RegexHelper.IsIgnoreDirectory(root + "/exact/below"));
            Assert.False(RegexHelper.IsIgnoreDirectory("/elsewhere/exact"));
            Assert.True(RegexHelper.IsIgnoreDirectory(root + "/exact"));
            Assert.False(RegexHelper.IsIgnoreDirectory(root + "/exactly"));
            // *.bak ignores case and must match the whole name, so old.bak.txt is not junk.
            Assert.True(RegexHelper.IsJunkFile("old.BAK"));
            Assert.False(RegexHelper.IsJunkFile("old.bak.txt"));
            Assert.True(RegexHelper.IsProtectedFile("keep.md"));
            Assert.False(RegexHelper.IsProtectedFile("keep.doc"));
        }

        [Fact]
        public void TheVersionIsCheckedOnceAWeekAndOnlyANewerOneIsOffered()
        {
            var now = new DateTime(2026, 12, 13, 12, 0, 0);
            // An empty last-check value makes a check due. Six days after the last check none is
            // due, and seven days after it one is.
            Assert.True(UpdateHelper.IsCheckDue("", now));
            Assert.False(UpdateHelper.IsCheckDue(now.AddDays(-6).ToString("o", CultureInfo.InvariantCulture), now));
            Assert.True(UpdateHelper.IsCheckDue(now.AddDays(-7).ToString("o", CultureInfo.InvariantCulture), now));
            var current = new Version(1, 0, 0, 0);
            // A higher version is offered, an equal one is not, and text that is not a version is
            // never treated as newer.
            Assert.True(UpdateHelper.IsNewer("1.0.1", current));
            Assert.False(UpdateHelper.IsNewer("1.0.0.0", current));
            Assert.False(UpdateHelper.IsNewer("<html>", current));
        }

        [Fact]
        public void TheWeeklyCheckReadsTheVersionAddressAndOffersTheDownload()
        {
            RegistryHelper.FixRegistry();
            RegistryHelper.SetKeyValue("LastVersionCheck", "");
            var version = Path.Combine(App.Home, "version.txt");
            File.WriteAllText(version, "99.0\n");
            // The version address points to a local file holding 99.0, which is newer than the
            // running version.
            Properties.Settings.Default["VersionURL"] = new Uri(version).AbsoluteUri;
            var seen = App.Answer(DialogResult.No);
            UpdateHelper.InitializeCheckVersionWeek();
            Assert.Contains("A new version has been released. Would you like to download it now ?", seen.Single());
            // After the check, the stored time makes the next check not due.
            Assert.False(UpdateHelper.IsCheckDue(RegistryHelper.GetKeyValue("LastVersionCheck"), DateTime.Now));
        }
    }
}
