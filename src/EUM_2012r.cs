using System;

namespace EvnoMex
{
    /// <summary>
    /// Class to compare items by their name and quantity
    /// </summary>
    public static class EUM_2012r
    {
        /// <summary>
        /// one point for each wanted text that is not empty and matches the item's, ignoring case
        /// </summary>
        public static int ScoreItems(String name, String description, String unitAbbreviation,
            String wantedName, String wantedDescription, String wantedUnitAbbreviation)
        {
            String[] sItem = { name, description, unitAbbreviation };
            String[] sWanted = { wantedName, wantedDescription, wantedUnitAbbreviation };
            int nScore = 0;
            for (int i = 0; i < sItem.Length; i++)
            {
                if (sWanted[i].Length > 0 && sWanted[i].Equals(sItem[i], StringComparison.OrdinalIgnoreCase)) nScore++;
            }
            return nScore;
        }
    }
}
