/*
 * Tests drive the main form through FormDriver, which shows it in its own temp folder and clicks
 * through the modal dialogs it opens. The tests then check the form's tabs, the About dialog, the
 * log file, the usage record and the recent-path list. Each form test disposes its driver, which
 * closes every open form and deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvnoMex.Tests
{
    public class FormTests
    {
        [Fact]
        public void FormShowsTabsAndToolboxFolder()
        {
            using (FormDriver d = new FormDriver())
            {
                Assert.Equal(new[] { "Input Files", "Options" },
                    d.Get<TabControl>("tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Equal(Registration.GetGartenixToolboxPath(), d.Get<ComboBox>("comboBox_RPathIn").Text);
                Assert.Equal(Registration.GetGartenixToolboxPath(), d.Get<ComboBox>("comboBox_GPathIn").Text);
            }
        }

        [Fact]
        public void AboutDialogShowsToolAndTrial()
        {
            using (FormDriver d = new FormDriver())
            {
                // The About text is whatever the timer recorded while answering, so opening this
                // menu item must show exactly one modal dialog.
                d.Answer(() => d.Get<ToolStripMenuItem>("licenseToolStripMenuItem").PerformClick());
                String about = Assert.Single(d.Dialogs);
                Assert.Contains("Tool to Compute Statistics in Grid Code Areas", about);
                Assert.Contains("Tool: GridCodeStats", about);
                Assert.Contains("Trial version", about);
            }
        }

        [Fact]
        public void LogIsWrittenBesideResultFile()
        {
            using (FormDriver d = new FormDriver())
            {
                d.Choose("button_RFileIn", d.Write("result.dfs2", DfsTests.Result));
                d.Form.Close();
                // The log takes the result file's base name and folder, so result.dfs2 gives
                // result.log beside it.
                String[] log = File.ReadAllLines(Path.Combine(d.Folder, "result.log"));
                Assert.Equal("Log file created by GridCodeStats.exe", log[0]);
                Assert.Contains("In " + d.Folder, log);
                Assert.Contains("Input Dfs2/Dfs3 File to be Processed file read successfully.", log);
            }
        }

        [Fact]
        public void ClosingRecordsUsage()
        {
            String sUsage = Path.Combine(Registration.GetGartenixToolboxPath(), "UsageTracking.csv");
            // Counting rows first lets the test demand exactly one new row from closing, even when
            // earlier runs left rows in this shared file.
            int nBefore = File.Exists(sUsage) ? File.ReadAllLines(sUsage).Length : 0;
            using (FormDriver d = new FormDriver())
            {
                d.Form.Close();
                String[] lines = File.ReadAllLines(sUsage);
                Assert.Equal(nBefore + 1, lines.Length);
                // The registration is read by reflection after Close, and the new row must end
                // with the tool name, that MAC address and 0.
                Assert.EndsWith(",GridCodeStats," + d.Get<Registration>("_currentRegistration").MacAddress + ",0",
                    lines.Last());
            }
        }

        [Fact]
        public void PathListPutsNewestFirstWithoutRepeats()
        {
            FilePathList list = new FilePathList();
            list.updatePathList("a");
            list.updatePathList("b");
            // Adding a gives [a], then b gives [b, a], then a again moves to the front, giving [a,
            // b] with no duplicate.
            Assert.Equal(new[] { "a", "b" }, list.updatePathList("a"));
            Assert.Equal(1, list.GetIndex("b"));
            Assert.Equal(-1, list.GetIndex("c"));
        }
    }
}
