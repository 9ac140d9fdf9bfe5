using System;
using DHI.Generic.MikeZero.DFS;

namespace EvnoMex
{
    /// <summary>
    /// Class to read dfs3 files, one layer at a time
    /// </summary>
    public class DFS3_2012r : DFS2_2012r
    {
        /// <summary>
        /// number of layers
        /// </summary>
        public int nZ;
        /// <summary>
        /// layer read by ReadMatrix, 0 at the bottom
        /// </summary>
        public int kZ;

        protected override DfsFile Open(String fileName)
        {
            DfsFile dfsFile = DfsFileFactory.Dfs3FileOpen(fileName);
            nZ = dfsFile.SpatialAxis.ZCount;
            return dfsFile;
        }

        /// <summary>
        /// reads layer kZ of item kI at time step kT into Values
        /// </summary>
        public override void ReadMatrix()
        {
            Values = GetLayer(kZ);
        }
    }
}
