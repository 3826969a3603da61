/*
 * Orders folder paths by ordinal comparison ignoring case, so "C:\Temp" and "c:\temp" compare
 * equal.
 */
using System;
using System.Collections.Generic;

namespace EmptyFolderCleaner
{
    class CaseInsensitiveDirComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            return string.Compare(x, y, StringComparison.OrdinalIgnoreCase);
        }
    }
}
