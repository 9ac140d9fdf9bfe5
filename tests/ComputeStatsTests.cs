using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvnoMex.Tests
{
    public class ComputeStatsTests
    {
        /// <summary>
        /// The expected date uses the current culture's short date and time formats, so it follows
        /// the machine's settings.
        /// </summary>
        private static String Row(int hour, double value)
        {
            DateTime t = new DateTime(2020, 1, 1, hour, 0, 0);
            return t.ToShortDateString() + " " + t.ToShortTimeString() + "," + value;
        }

        [Fact]
        public void PercentileOfDfs2IsClampedAndWrittenForFirstZone()
        {
            using (FormDriver d = new FormDriver())
            {
                d.Choose("button_RFileIn", d.Write("result.dfs2", DfsTests.Result));
                d.Choose("button_GFileIn", d.Write("codes.dfs2", DfsTests.Codes));
                d.Get<RadioButton>("radioButton_Percentile").Checked = true;
                // 150 is above 100, so it is taken as 100, the maximum, and the file name carries
                // _100.
                d.Get<TextBox>("textBox_Percentile").Text = "150";
                d.Execute();
                // Zone 1 is cells (0,0) and (0,1). Depth there is 1, 2 at step 0 and 2, 4 at step
                // 1, which gives maxima 2 and 4. The header lists both zones, but the rows hold
                // zone 1 only.
                Assert.Equal(new[] { "Date & Time,1,2", Row(0, 2), Row(1, 4) },
                    File.ReadAllLines(Path.Combine(d.Folder, "result_Percentile_100.csv")));
                // The stub registration always runs as a trial, so only the first zone is written.
                Assert.Contains("Trial version notification: Only the first grid code was saved.", d.Dialogs);
                Assert.Equal("Output csv file created.", d.Get<StatusStrip>("statusStrip1").Items[1].Text);
                // Closing the form closes the log, so the file can then be read whole.
                d.Form.Close();
                Assert.Contains("Successful attempt to create file result_Percentile_100.csv",
                    File.ReadAllLines(Path.Combine(d.Folder, "result.log")));
            }
        }

        [Fact]
        public void AllLayersOfDfs3WritesEachLayerTopDown()
        {
            using (FormDriver d = new FormDriver())
            {
                d.Choose("button_RFileIn", d.Write("result.dfs3", "dfs3", "grid 2 1 2", "delete -99",
                    "time 2020-01-01 00:00:00 60 1", "item T|Temperature|deg C", "1 2", "5 7"));
                d.Choose("button_GFileIn", d.Write("codes.dfs2", "dfs2", "grid 2 1", "delete -99",
                    "time 2020-01-01 00:00:00 60 1", "item Zones|Grid Codes|Integer", "1 1"));
                d.Get<ComboBox>("comboBox_Layer").SelectedIndex = 2;
                d.Execute();
                // The top layer, with maximum 7, is written first as 1/2, and the bottom layer,
                // with maximum 2, second as 2/2.
                Assert.Equal(new[] { "Layer= 1/2, ", "Date & Time,1", Row(0, 7), "", "Layer= 2/2, ", "Date & Time,1", Row(0, 2) },
                    File.ReadAllLines(Path.Combine(d.Folder, "result_Max.csv")));
                Assert.Empty(d.Dialogs);
            }
        }

        [Fact]
        public void CountCrossesGridCodeResultWithZones()
        {
            using (FormDriver d = new FormDriver())
            {
                d.Choose("button_RFileIn", d.Write("landuse.dfs2", "dfs2", "grid 3 2", "delete -99",
                    "time 2020-01-01 00:00:00 60 1", "item Landuse|Grid Codes|Integer", "5 5 6", "6 6 6"));
                d.Choose("button_GFileIn", d.Write("codes.dfs2", DfsTests.Codes));
                d.Get<RadioButton>("radioButton_Count").Checked = true;
                d.Execute();
                Assert.True(d.Get<RadioButton>("radioButton_Count").Visible);
                // Zone 1 covers cells holding 5 and 5, so code 5 counts 2 and code 6 counts 0.
                // Rows hold codes instead of dates.
                Assert.Equal(new[] { "Date & Time,1,2", "5,2", "6,0" },
                    File.ReadAllLines(Path.Combine(d.Folder, "landuse_Count.csv")));
            }
        }

        [Fact]
        public void ValueThatCannotBeParsedWritesNoFile()
        {
            using (FormDriver d = new FormDriver())
            {
                d.Choose("button_RFileIn", d.Write("result.dfs2", DfsTests.Result));
                d.Choose("button_GFileIn", d.Write("codes.dfs2", DfsTests.Codes));
                d.Get<RadioButton>("radioButton_NumValues").Checked = true;
                d.Get<TextBox>("textBox_Value").Text = "abc";
                // Text that cannot be parsed stops the run with one dialog and no csv, and the
                // tabs are enabled again.
                d.Execute();
                Assert.Contains("'abc' can not be parsed.", Assert.Single(d.Dialogs));
                Assert.False(File.Exists(Path.Combine(d.Folder, "result_Number_lt_abc.csv")));
                Assert.True(d.Get<TabControl>("tabControl1").Enabled);
            }
        }

        [Fact]
        public void MissingFilesAreListedWithTheirTab()
        {
            using (FormDriver d = new FormDriver())
            {
                // With no input files chosen, one dialog lists what is missing.
                d.Execute();
                String message = Assert.Single(d.Dialogs);
                Assert.Contains("Please go to the 'Input Files' tab and specify the following files:", message);
                Assert.Contains("Grid Codes dfs2 File", message);
            }
        }

        [Fact]
        public void Math1DRules()
        {
            Assert.Equal(2, Math1D.GetMedian(new double[] { 3, 1, 2 }));
            Assert.Equal(2.5, Math1D.GetMedian(new double[] { 4, 1, 3, 2 }));
            double[] x = { 10, 0, 20, 30 };
            Assert.Equal(0, Math1D.GetPercentile(x, 0));
            Assert.Equal(30, Math1D.GetPercentile(x, 1));
            Assert.Equal(25, Math1D.GetPercentile(x, 5.0 / 6));
            // Against 10 in {10, 0, 20, 30}: < gives 1, <= 2, > 2, >= 3, = 1 and <> 3.
            Assert.Equal(new[] { 1, 2, 2, 3, 1, 3 }, new[] { 0, 1, 2, 3, 4, 5 }.Select(s => Math1D.CountIf(x, s, 10)));
            Assert.Empty(Math1D.Copy(x, 0, -1));
            Assert.Equal(new double[] { 0, 20 }, Math1D.Copy(x, 1, 2));
            // The population deviation of this set is 2, since the mean is 5, the squares sum to
            // 32, and 32 / 8 = 4. Times 2.5 gives exactly 5.
            Assert.Equal(5, Math1D.GetStDev(new double[] { 2, 4, 4, 4, 5, 5, 7, 9 }) * 2.5);
        }
    }
}
