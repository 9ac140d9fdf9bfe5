// Stand-in for DHI's MIKE Zero DFS and EUM .NET libraries, which no registry here serves. It holds
// only what DFS2_2012r and DFS3_2012r call, reads a plain text layout of its own instead of the
// binary dfs format, and writes nothing. The layout (numbers with '.' as decimal separator):
//   dfs2                                              (or dfs3)
//   grid <nX> <nY>                                    (dfs3: grid <nX> <nY> <nZ>)
//   delete <no-data value>
//   time <yyyy-MM-dd HH:mm:ss> <seconds between steps> <number of steps>
//   item <name>|<description>|<unit abbreviation>     (one line per item)
//   then, for each time step, each item (and each layer, bottom layer 0 first):
//   nY lines of nX numbers separated by spaces
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DHI.Generic.MikeZero
{
    /// <summary>
    /// quantity of an item, as the file describes it
    /// </summary>
    public class eumQuantity
    {
        public string ItemDescription { get; set; }
        public string UnitAbbreviation { get; set; }
    }
}

namespace DHI.Generic.MikeZero.DFS
{
    /// <summary>
    /// opens dfs files for reading
    /// </summary>
    public static class DfsFileFactory
    {
        public static DfsFile Dfs2FileOpen(string fileName)
        {
            return new DfsFile(fileName, "dfs2");
        }

        public static DfsFile Dfs3FileOpen(string fileName)
        {
            return new DfsFile(fileName, "dfs3");
        }
    }

    public class DfsFileInfo
    {
        public float DeleteValueFloat { get; set; }
        public DfsEqCalendarAxis TimeAxis { get; set; }
    }

    public class DfsEqCalendarAxis
    {
        public DateTime StartDateTime { get; set; }
        /// <summary>
        /// seconds between time steps
        /// </summary>
        public double TimeStep { get; set; }
        public int NumberOfTimeSteps { get; set; }
    }

    public class DfsDynamicItemInfo
    {
        public string Name { get; set; }
        public eumQuantity Quantity { get; set; }
    }

    public class DfsAxisEq
    {
        public int XCount { get; set; }
        public int YCount { get; set; }
        public int ZCount { get; set; }
    }

    public class DfsItemData
    {
        /// <summary>
        /// values of one item at one time step, x fastest, then y, then z
        /// </summary>
        public float[] Data { get; set; }
    }

    /// <summary>
    /// a dfs file in the text layout above, read whole when it is opened
    /// </summary>
    public class DfsFile
    {
        private float[] _data;

        public DfsFileInfo FileInfo { get; } = new DfsFileInfo();
        public List<DfsDynamicItemInfo> ItemInfo { get; } = new List<DfsDynamicItemInfo>();
        public DfsAxisEq SpatialAxis { get; } = new DfsAxisEq { ZCount = 1 };

        public DfsFile(string fileName, string kind)
        {
            string[] lines = File.ReadAllLines(fileName).Where(l => l.Trim().Length > 0).ToArray();
            if (lines.Length == 0 || lines[0].Trim() != kind)
                throw new IOException(fileName + " is not a " + kind + " text file");
            int n = 1;
            for (; n < lines.Length && char.IsLetter(lines[n].TrimStart()[0]); n++)
            {
                string[] word = lines[n].Trim().Split(new[] { ' ' }, 2);
                string[] arg = word.Length > 1 ? word[1].Split(' ') : new string[0];
                if (word[0] == "grid")
                {
                    SpatialAxis.XCount = int.Parse(arg[0]);
                    SpatialAxis.YCount = int.Parse(arg[1]);
                    if (arg.Length > 2) SpatialAxis.ZCount = int.Parse(arg[2]);
                }
                else if (word[0] == "delete") FileInfo.DeleteValueFloat = ParseFloat(arg[0]);
                else if (word[0] == "time")
                {
                    FileInfo.TimeAxis = new DfsEqCalendarAxis
                    {
                        StartDateTime = DateTime.ParseExact(arg[0] + " " + arg[1], "yyyy-MM-dd HH:mm:ss",
                            CultureInfo.InvariantCulture),
                        TimeStep = double.Parse(arg[2], CultureInfo.InvariantCulture),
                        NumberOfTimeSteps = int.Parse(arg[3])
                    };
                }
                else if (word[0] == "item")
                {
                    string[] part = word[1].Split('|');
                    ItemInfo.Add(new DfsDynamicItemInfo
                    {
                        Name = part[0],
                        Quantity = new eumQuantity { ItemDescription = part[1], UnitAbbreviation = part[2] }
                    });
                }
                else throw new IOException("Unknown line '" + lines[n] + "' in " + fileName);
            }
            _data = lines.Skip(n).SelectMany(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                .Select(ParseFloat).ToArray();
            if (FileInfo.TimeAxis == null || _data.Length != FileInfo.TimeAxis.NumberOfTimeSteps *
                ItemInfo.Count * SpatialAxis.XCount * SpatialAxis.YCount * SpatialAxis.ZCount)
                throw new IOException("The values in " + fileName + " do not fit its header");
        }

        private static float ParseFloat(string s)
        {
            return float.Parse(s, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// reads the values of item itemNumber (counted from 1) at time step timestepIndex
        /// </summary>
        public DfsItemData ReadItemTimeStep(int itemNumber, int timestepIndex)
        {
            int nValues = SpatialAxis.XCount * SpatialAxis.YCount * SpatialAxis.ZCount;
            float[] values = new float[nValues];
            Array.Copy(_data, (timestepIndex * ItemInfo.Count + itemNumber - 1) * nValues, values, 0, nValues);
            return new DfsItemData { Data = values };
        }

        public void Close()
        {
            _data = null;
        }
    }
}
