using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DHI.Generic.MikeZero;
using DHI.Generic.MikeZero.DFS;

namespace EvnoMex
{
    /// <summary>
    /// Class to read dfs2 files
    /// </summary>
    public class DFS2_2012r
    {
        /// <summary>
        /// file open for read, null when closed
        /// </summary>
        protected DfsFile _dfsFile;
        public String FileName;
        public String FilePath;
        /// <summary>
        /// true when the header was read
        /// </summary>
        public bool OkHeader;
        /// <summary>
        /// number of items, time steps, columns and rows
        /// </summary>
        public int nI, nT, nX, nY;
        /// <summary>
        /// text shown for each item
        /// </summary>
        public String[] ListI;
        public String[] NameI;
        public eumQuantity[] QuantityI;
        /// <summary>
        /// date and time of each time step
        /// </summary>
        public DateTime[] T;
        public double NoDataValue;
        /// <summary>
        /// item and time step read by ReadMatrix
        /// </summary>
        public int kI, kT;
        /// <summary>
        /// values read by ReadMatrix, rows by columns
        /// </summary>
        public double[,] Values;

        /// <summary>
        /// reads the header of the file. With okClose the file is closed afterwards, otherwise it
        /// stays open for ReadMatrix until Close. With okMessage a file that cannot be read is
        /// reported in a message box.
        /// </summary>
        public void ReadHeader(bool okClose, bool okMessage)
        {
            Close();
            OkHeader = false;
            try
            {
                _dfsFile = Open(Path.Combine(FilePath, FileName));
                nI = _dfsFile.ItemInfo.Count;
                NameI = _dfsFile.ItemInfo.Select(item => item.Name).ToArray();
                QuantityI = _dfsFile.ItemInfo.Select(item => item.Quantity).ToArray();
                ListI = _dfsFile.ItemInfo.Select(item => item.Name + " (" + item.Quantity.ItemDescription +
                    ", " + item.Quantity.UnitAbbreviation + ")").ToArray();
                DfsEqCalendarAxis timeAxis = _dfsFile.FileInfo.TimeAxis;
                nT = timeAxis.NumberOfTimeSteps;
                T = Enumerable.Range(0, nT).Select(j => timeAxis.StartDateTime.AddSeconds(j * timeAxis.TimeStep)).ToArray();
                NoDataValue = _dfsFile.FileInfo.DeleteValueFloat;
                nX = _dfsFile.SpatialAxis.XCount;
                nY = _dfsFile.SpatialAxis.YCount;
                OkHeader = true;
            }
            catch (Exception ex)
            {
                if (okMessage) MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (okClose) Close();
        }

        /// <summary>
        /// opens the file for read
        /// </summary>
        protected virtual DfsFile Open(String fileName)
        {
            return DfsFileFactory.Dfs2FileOpen(fileName);
        }

        /// <summary>
        /// reads item kI at time step kT into Values
        /// </summary>
        public virtual void ReadMatrix()
        {
            Values = GetLayer(0);
        }

        /// <summary>
        /// reads layer z of item kI at time step kT, rows by columns
        /// </summary>
        protected double[,] GetLayer(int z)
        {
            float[] data = _dfsFile.ReadItemTimeStep(kI + 1, kT).Data;
            double[,] values = new double[nY, nX];
            for (int l = 0; l < nY; l++)
            {
                for (int c = 0; c < nX; c++) values[l, c] = data[(z * nY + l) * nX + c];
            }
            return values;
        }

        public void Close()
        {
            if (_dfsFile != null) _dfsFile.Close();
            _dfsFile = null;
        }

        /// <summary>
        /// the distinct integer codes in Values, no-data cells left out, in ascending order
        /// </summary>
        public int[] GetGridCodesArray()
        {
            SortedSet<int> codes = new SortedSet<int>();
            foreach (double v in Values)
            {
                if (v != NoDataValue) codes.Add((int)Math.Round(v));
            }
            return codes.ToArray();
        }

        /// <summary>
        /// for each cell the position of its code in codes, or -1 for a no-data cell or a code not
        /// in codes; counts[i] is the number of cells of codes[i]
        /// </summary>
        public int[,] GetGridCodesIndexes(int[] codes, out int[] counts)
        {
            counts = new int[codes.Length];
            int[,] indexes = new int[Values.GetLength(0), Values.GetLength(1)];
            for (int l = 0; l < Values.GetLength(0); l++)
            {
                for (int c = 0; c < Values.GetLength(1); c++)
                {
                    int i = Values[l, c] == NoDataValue ? -1 : Array.IndexOf(codes, (int)Math.Round(Values[l, c]));
                    indexes[l, c] = i;
                    if (i != -1) counts[i]++;
                }
            }
            return indexes;
        }

        /// <summary>
        /// true when both grids have the same size; otherwise the user is told which sizes differ
        /// </summary>
        public bool CheckGridMatch(DFS2_2012r other)
        {
            if (nX == other.nX && nY == other.nY) return true;
            MessageBox.Show("The grid of " + FileName + " (" + nX + " x " + nY + ") does not match the grid of " +
                other.FileName + " (" + other.nX + " x " + other.nY + ").",
                "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// copies the header of a dfs3 file
        /// </summary>
        public void Copy(DFS3_2012r dfs3)
        {
            OkHeader = dfs3.OkHeader;
            FileName = dfs3.FileName;
            FilePath = dfs3.FilePath;
            nI = dfs3.nI;
            nT = dfs3.nT;
            nX = dfs3.nX;
            nY = dfs3.nY;
            ListI = dfs3.ListI;
            NameI = dfs3.NameI;
            QuantityI = dfs3.QuantityI;
            T = dfs3.T;
            NoDataValue = dfs3.NoDataValue;
        }
    }
}
