using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EvnoMex
{
    /// <summary>
    /// Folders used so far, the newest first
    /// </summary>
    public class FilePathList
    {
        private List<String> _paths = new List<String>();
        /// <summary>
        /// widest entry in pixels
        /// </summary>
        public int maxWidth;

        /// <summary>
        /// puts path first in the list, without repeats, and returns the list
        /// </summary>
        public String[] updatePathList(String path)
        {
            _paths.Remove(path);
            _paths.Insert(0, path);
            maxWidth = _paths.Max(s => TextRenderer.MeasureText(s, Control.DefaultFont).Width);
            return _paths.ToArray();
        }

        /// <summary>
        /// position of path in the list, or -1
        /// </summary>
        public int GetIndex(String path)
        {
            return _paths.IndexOf(path);
        }
    }
}
