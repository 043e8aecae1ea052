/*
 * Static helpers that read the orders folder path from a fixed text file and find the latest
 * Friday on or before today.
 */
using System;
using System.IO;

namespace FastTurnBuddy
{
    public static class Helper
    {
        public static String GetOrdersFolder()
        {
            String SharedFolderLocation = @"C:\PIM Data\OrdersFolderPath.txt";
            String OrderFolderLocation = String.Empty;
            // A missing file yields an empty string.
            if (File.Exists(SharedFolderLocation))
            {
                OrderFolderLocation = File.ReadAllText(SharedFolderLocation).Trim();
            }
            return OrderFolderLocation;
        }

        public static DateTime GetLastFriday()
        {
            DateTime lastFriday = DateTime.Today;
            // Today counts if it is Friday; from a Wednesday the loop steps back five days.
            while (lastFriday.DayOfWeek != DayOfWeek.Friday)
            {
                lastFriday = lastFriday.AddDays(-1);
            }
            return lastFriday;
        }
    }
}
