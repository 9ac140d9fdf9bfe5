using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvnoMex.Tests
{
    public class DfsTests
    {
        /// <summary>
        /// two items, two time steps, a 3 x 2 grid
        /// </summary>
        public static readonly String[] Result = { "dfs2", "grid 3 2", "delete -99", "time 2020-01-01 00:00:00 3600 2",
            "item Depth|Water Depth|m", "item Speed|Current Speed|m/s",
            "1 2 3", "4 -99 6", "10 20 30", "40 50 60", "2 4 6", "8 10 12", "0 0 0", "0 0 0" };
        /// <summary>
        /// zones 1 and 2 in the second item, one no-data cell
        /// </summary>
        public static readonly String[] Codes = { "dfs2", "grid 3 2", "delete -99", "time 2020-01-01 00:00:00 3600 1",
            "item Bathymetry|Bathymetry|m", "item Zones|Grid Codes|Integer", "0 0 0", "0 0 0", "1 1 2", "2 2 -99" };

        [Fact]
        public void OpeningResultFileListsItemsAndLayers()
        {
            using (FormDriver d = new FormDriver())
            {
                d.Choose("button_RFileIn", d.Write("result.dfs2", Result));
                Assert.Equal(new[] { "Depth (Water Depth, m)", "Speed (Current Speed, m/s)", "All Items" },
                    d.Get<ComboBox>("comboBox_RItems").Items.Cast<String>());
                // The folder of the chosen file goes to the front of the path list.
                Assert.Equal(d.Folder, d.Get<ComboBox>("comboBox_RPathIn").Items[0]);

                d.Choose("button_RFileIn", d.Write("result.dfs3", "dfs3", "grid 1 1 3", "delete -99",
                    "time 2020-01-01 00:00:00 60 1", "item T|Temperature|deg C", "1", "2", "3"));
                Assert.Equal(new[] { "T (Temperature, deg C)" }, d.Get<ComboBox>("comboBox_RItems").Items.Cast<String>());
                // Layers are listed from the top, nZ - 1 down to 0, followed by "All Layers".
                Assert.Equal(new[] { "2", "1", "0", "All Layers" }, d.Get<ComboBox>("comboBox_Layer").Items.Cast<String>());
            }
        }

        [Fact]
        public void GridCodeFilePreselectsGridCodesItem()
        {
            using (FormDriver d = new FormDriver())
            {
                d.Choose("button_GFileIn", d.Write("codes.dfs2", Codes));
                Assert.Equal("codes.dfs2", d.Get<TextBox>("textBox_GNameIn").Text);
                // Index 1 is the "Zones|Grid Codes|Integer" item.
                Assert.Equal(1, d.Get<ComboBox>("comboBox_GItems").SelectedIndex);
            }
        }

        [Fact]
        public void UnreadableFileIsNotLoaded()
        {
            using (FormDriver d = new FormDriver())
            {
                // With no delete or time line and too few values, the file is rejected and the
                // name field stays empty.
                d.Choose("button_RFileIn", d.Write("broken.dfs2", "dfs2", "grid 3 2", "1 2"));
                Assert.Equal("", d.Get<TextBox>("textBox_RNameIn").Text);
                Assert.Equal("Input file not read", d.Get<StatusStrip>("statusStrip1").Items[1].Text);
            }
        }

        [Fact]
        public void GridCodesSkipNoDataAndUnknownCodes()
        {
            // Values is set directly, so no file is needed.
            DFS2_2012r dfs2 = new DFS2_2012r { NoDataValue = -99, Values = new double[,] { { 3, 1, -99 }, { 1, 7, 3 } } };
            Assert.Equal(new[] { 1, 3, 7 }, dfs2.GetGridCodesArray());
            int[] counts;
            // Code 7 is missing from the codes given, so its cell gets -1, just as the no-data
            // cell does.
            Assert.Equal(new[,] { { 1, 0, -1 }, { 0, -1, 1 } }, dfs2.GetGridCodesIndexes(new[] { 1, 3 }, out counts));
            // Codes 1 and 3 each cover two cells.
            Assert.Equal(new[] { 2, 2 }, counts);
        }

        [Fact]
        public void GridsOfOtherSizeStopComputeStats()
        {
            using (FormDriver d = new FormDriver())
            {
                d.Choose("button_RFileIn", d.Write("result.dfs2", Result));
                d.Choose("button_GFileIn", d.Write("codes.dfs2", "dfs2", "grid 2 2", "delete -99",
                    "time 2020-01-01 00:00:00 60 1", "item Zones|Grid Codes|Integer", "1 1", "1 1"));
                d.Execute();
                Assert.Contains("(3 x 2) does not match the grid of codes.dfs2 (2 x 2)", Assert.Single(d.Dialogs));
                // Only the two inputs and the log exist, so no csv was written after the size
                // mismatch.
                Assert.Equal(new[] { "codes.dfs2", "result.dfs2", "result.log" },
                    Directory.GetFiles(d.Folder).Select(Path.GetFileName).OrderBy(s => s));
            }
        }
    }
}
