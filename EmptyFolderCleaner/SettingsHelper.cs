/*
 * Keeps the application's settings in a settings.xml file and exposes each setting as a static
 * property over one shared XmlHelper. Initialize must run before any property is read: it picks
 * the settings directory, seeds settings.xml from the copy beside the executable when the file is
 * absent or unreadable, and loads it into xmlhelper. Most getters read an element by XPath once
 * and cache the result in a private field. Each setter writes the element, saves the file, calls
 * Initialize to reload from disk and clears that cache, so the next get reads the new value. The
 * recent-filter helpers keep most-recent-first histories as strings joined with |||.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace EmptyFolderCleaner
{
    class SettingsHelper
    {
        /// <summary>
        /// Shared accessor for the loaded document. Initialize replaces it with a new instance on
        /// every call, so a reference taken earlier keeps pointing at the previous document after
        /// any setter runs.
        /// </summary>
        public static XmlHelper xmlhelper = null;

        public static bool RenMove = false;

        


        /// <summary>
        /// In portable mode settings sit beside the executable. Otherwise they go in a fixed
        /// subfolder of the per-user roaming application-data folder, so each Windows user has a
        /// separate copy.
        /// </summary>
        public static string SettingsDirectoryPath
        {
            get
            {
                if (Module.Portable)
                {
                    return Application.StartupPath;
                }
                else
                {
                    return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Empty Folder Cleaner belbenex";
                }
            }
        }

        /// <summary>
        /// Built from SettingsDirectoryPath, so the backup folder also moves with the portable
        /// switch.
        /// </summary>
        public static string BackupFolderPath
        {
            get
            {
                return SettingsDirectoryPath + "\\Backup";
            }
        }

        public static void Initialize()
        {
            // A new XmlHelper on each call discards the previous in-memory document; the setters
            // save before calling this, so their edits survive the reload.
            xmlhelper = new XmlHelper();
            string projectdir = SettingsDirectoryPath;
            string projectsettingspath = projectdir + "\\settings.xml";
            if (!Directory.Exists(projectdir))
            {
                Directory.CreateDirectory(projectdir);
            }
            // The template is copied only when no settings file exists, so an existing file keeps
            // the user's values. File.Copy throws if the template beside the executable is
            // missing.
            if (!File.Exists(projectsettingspath))
            {
                File.Copy(Application.StartupPath + "\\settings.xml", projectsettingspath);
            }

            // If loading fails, the file is overwritten with the template and loaded again, which
            // discards every stored setting. A failure on this second load propagates to the
            // caller.
            try
            {
                xmlhelper.FilePath = projectsettingspath;
                xmlhelper.Load();
            }
            catch
            {
                File.Copy(Application.StartupPath + "\\settings.xml", projectsettingspath, true);
                xmlhelper.FilePath = projectsettingspath;
                xmlhelper.Load();
            }
        }

        /// <summary>
        /// Tri-state cache: -1 means not read yet, 0 means false and 1 means true. The other
        /// boolean settings below use the same scheme.
        /// </summary>
        private static int _IgnoreHidden = -1;

        public static bool IgnoreHidden
        {
            get
            {
                if (_IgnoreHidden == -1)
                {
                    // Boolean.Parse accepts True or False in any letter case and throws
                    // FormatException on any other text, such as an empty element.
                    string Temp = xmlhelper.GetElementText("//IgnoreHidden");
                    if (Boolean.Parse(Temp))
                    {
                        _IgnoreHidden = 1;
                    }
                    else
                    {
                        _IgnoreHidden = 0;
                    }

                    // The first read returns the freshly parsed value. Later calls take the else
                    // branch and answer from the cached 0 or 1 without touching the document.
                    return Boolean.Parse(Temp);
                }
                else
                {
                    if (_IgnoreHidden == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            // bool.ToString writes True or False, which Boolean.Parse reads back. The cache is
            // reset only after Initialize has reloaded the saved file, so the next get reads the
            // new value; if Save or Initialize throws, the cache keeps its old value.
            set
            {
                xmlhelper.SetElementText("//IgnoreHidden", value.ToString());
                xmlhelper.Save();
                Initialize();
                _IgnoreHidden = -1;
            }
        }
        private static int _Junk0 = -1;

        /// <summary>
        /// Uses the same cached read and the same save-reload-reset write as IgnoreHidden, for the
        /// Junk0 element.
        /// </summary>
        public static bool Junk0
        {
            get
            {
                if (_Junk0 == -1)
                {
                    string Temp = xmlhelper.GetElementText("//Junk0");
                    if (Boolean.Parse(Temp))
                    {
                        _Junk0 = 1;
                    }
                    else
                    {
                        _Junk0 = 0;
                    }

                    return Boolean.Parse(Temp);
                }
                else
                {
                    if (_Junk0 == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            set
            {
                xmlhelper.SetElementText("//Junk0", value.ToString());
                xmlhelper.Save();
                Initialize();
                _Junk0 = -1;
            }
        }
        private static int _EmptySubs = -1;

        /// <summary>
        /// Uses the same tri-state cache and write sequence as IgnoreHidden, for the EmptySubs
        /// element.
        /// </summary>
        public static bool EmptySubs
        {
            get
            {
                if (_EmptySubs == -1)
                {
                    string Temp = xmlhelper.GetElementText("//EmptySubs");
                    if (Boolean.Parse(Temp))
                    {
                        _EmptySubs = 1;
                    }
                    else
                    {
                        _EmptySubs = 0;
                    }

                    return Boolean.Parse(Temp);
                }
                else
                {
                    if (_EmptySubs == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            set
            {
                xmlhelper.SetElementText("//EmptySubs", value.ToString());
                xmlhelper.Save();
                Initialize();
                _EmptySubs = -1;
            }
        }
        /// <summary>
        /// null means not read yet. An empty string is a valid cached value, so it is never treated
        /// as unread.
        /// </summary>
        private static string _SelectedLanguage = null;

        public static string SelectedLanguage
        {
            get
            {
                if (_SelectedLanguage == null)
                {
                    try
                    {
                        string Temp = xmlhelper.GetElementText("//SelectedLanguage");
                        _SelectedLanguage = Temp;
                        if (_SelectedLanguage == string.Empty)
                        {
                            _SelectedLanguage = "";
                        }
                    }
                    catch
                    {
                        _SelectedLanguage = "";
                    }
                    return _SelectedLanguage;
                }
                else
                {
                    return _SelectedLanguage;
                }
            }
            set
            {
                // Unlike the boolean setters, this one appends the element under the Settings node
                // when the document lacks it, so a settings file without SelectedLanguage still
                // accepts a value.
                XmlNode xn = xmlhelper.doc.SelectSingleNode("//SelectedLanguage");
                if (xn == null)
                {
                    XmlNode ChildParent = xmlhelper.doc.SelectSingleNode("//Settings");
                    xmlhelper.AddChildToElement((XmlElement)ChildParent, "SelectedLanguage", value);
                }
                else
                {
                    xmlhelper.SetElementText("//SelectedLanguage", value);
                }
                xmlhelper.Save();
                Initialize();
                _SelectedLanguage = null;
            }
        }

        /// <summary>
        /// This property is not cached, so each get reads the document again. It holds the
        /// plain-filter history as one string with every entry followed by |||, and any read
        /// failure yields an empty history.
        /// </summary>
        public static string Filters
        {
            get
            {
                try
                {
                    string Temp = xmlhelper.GetElementText("//Filters");
                    return Temp;
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                // Creates the element under Settings when it is absent, the same way the
                // SelectedLanguage setter does, then saves and reloads.
                XmlNode xn = xmlhelper.doc.SelectSingleNode("//Filters");
                if (xn == null)
                {
                    XmlNode ChildParent = xmlhelper.doc.SelectSingleNode("//Settings");
                    xmlhelper.AddChildToElement((XmlElement)ChildParent, "Filters", value);
                }
                else
                {
                    xmlhelper.SetElementText("//Filters", value);
                }
                xmlhelper.Save();
                Initialize();
            }
        }

        /// <summary>
        /// Uses the same storage, fallback and create-if-missing write as Filters, for the
        /// regular-expression filter history.
        /// </summary>
        public static string FiltersRegex
        {
            get
            {
                try
                {
                    string Temp = xmlhelper.GetElementText("//FiltersRegex");
                    return Temp;
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                XmlNode xn = xmlhelper.doc.SelectSingleNode("//FiltersRegex");
                if (xn == null)
                {
                    XmlNode ChildParent = xmlhelper.doc.SelectSingleNode("//Settings");
                    xmlhelper.AddChildToElement((XmlElement)ChildParent, "FiltersRegex", value);
                }
                else
                {
                    xmlhelper.SetElementText("//FiltersRegex", value);
                }
                xmlhelper.Save();
                Initialize();
            }
        }

        /// <summary>
        /// Stored and returned as plain text that this class never interprets; an unreadable
        /// element gives an empty string. It is not cached.
        /// </summary>
        public static string PositionSize
        {
            get
            {
                try
                {
                    string Temp = xmlhelper.GetElementText("//PositionSize");
                    return Temp;
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                XmlNode xn = xmlhelper.doc.SelectSingleNode("//PositionSize");
                if (xn == null)
                {
                    XmlNode ChildParent = xmlhelper.doc.SelectSingleNode("//Settings");
                    xmlhelper.AddChildToElement((XmlElement)ChildParent, "PositionSize", value);
                }
                else
                {
                    xmlhelper.SetElementText("//PositionSize", value);
                }
                xmlhelper.Save();
                Initialize();
            }
        }

        private static int _DeleteRecycle = -1;

        /// <summary>
        /// Uses the same tri-state cache and write sequence as IgnoreHidden, for the DeleteRecycle
        /// element.
        /// </summary>
        public static bool DeleteRecycle
        {
            get
            {
                if (_DeleteRecycle == -1)
                {
                    string Temp = xmlhelper.GetElementText("//DeleteRecycle");
                    if (Boolean.Parse(Temp))
                    {
                        _DeleteRecycle = 1;
                    }
                    else
                    {
                        _DeleteRecycle = 0;
                    }

                    return Boolean.Parse(Temp);
                }
                else
                {
                    if (_DeleteRecycle == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            set
            {
                xmlhelper.SetElementText("//DeleteRecycle", value.ToString());
                xmlhelper.Save();
                Initialize();
                _DeleteRecycle = -1;
            }
        }
        private static int _DeleteAdmin = -1;

        /// <summary>
        /// Uses the same tri-state cache and write sequence as IgnoreHidden, for the DeleteAdmin
        /// element.
        /// </summary>
        public static bool DeleteAdmin
        {
            get
            {
                if (_DeleteAdmin == -1)
                {
                    string Temp = xmlhelper.GetElementText("//DeleteAdmin");
                    if (Boolean.Parse(Temp))
                    {
                        _DeleteAdmin = 1;
                    }
                    else
                    {
                        _DeleteAdmin = 0;
                    }

                    return Boolean.Parse(Temp);
                }
                else
                {
                    if (_DeleteAdmin == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            set
            {
                xmlhelper.SetElementText("//DeleteAdmin", value.ToString());
                xmlhelper.Save();
                Initialize();
                _DeleteAdmin = -1;
            }
        }

        private static int _FirstTimeRun = -1;

        /// <summary>
        /// Unlike the other boolean settings, any failure while reading or parsing the element
        /// counts as a first run and caches true. A settings file without FirstTimeRun therefore
        /// behaves as a first run until a value is set.
        /// </summary>
        public static bool FirstTimeRun
        {
            get
            {
                if (_FirstTimeRun == -1)
                {
                    try
                    {
                        string Temp = xmlhelper.GetElementText("//FirstTimeRun");
                        if (Boolean.Parse(Temp))
                        {
                            _FirstTimeRun = 1;
                            return true;
                        }
                        else
                        {
                            _FirstTimeRun = 0;
                            return false;
                        }
                    }
                    catch
                    {
                        _FirstTimeRun = 1;
                        return true;
                    }
                }
                else
                {
                    if (_FirstTimeRun == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            set
            {
                xmlhelper.SetElementText("//FirstTimeRun", value.ToString());
                xmlhelper.Save();
                Initialize();
                _FirstTimeRun = -1;
            }
        }

        private static int _Backup = -1;

        /// <summary>
        /// Uses the same tri-state cache and write sequence as IgnoreHidden, for the Backup
        /// element.
        /// </summary>
        public static bool Backup
        {
            get
            {
                if (_Backup == -1)
                {
                    string Temp = xmlhelper.GetElementText("//Backup");
                    if (Boolean.Parse(Temp))
                    {
                        _Backup = 1;
                    }
                    else
                    {
                        _Backup = 0;
                    }

                    return Boolean.Parse(Temp);
                }
                else
                {
                    if (_Backup == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            set
            {
                xmlhelper.SetElementText("//Backup", value.ToString());
                xmlhelper.Save();
                Initialize();
                _Backup = -1;
            }
        }

        private static int _Unlock = -1;

        public static bool Unlock
        {
            get
            {
                return false;
            }
        }

        private static int _Protect = -1;

        /// <summary>
        /// Uses the same tri-state cache and write sequence as IgnoreHidden, for the Protect
        /// element.
        /// </summary>
        public static bool Protect
        {
            get
            {
                if (_Protect == -1)
                {
                    string Temp = xmlhelper.GetElementText("//Protect");
                    if (Boolean.Parse(Temp))
                    {
                        _Protect = 1;
                    }
                    else
                    {
                        _Protect = 0;
                    }

                    return Boolean.Parse(Temp);
                }
                else
                {
                    if (_Protect == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            set
            {
                xmlhelper.SetElementText("//Protect", value.ToString());
                xmlhelper.Save();
                Initialize();
                _Protect = -1;
            }
        }

        private static List<string> _ProtectedDirectories = null;

        /// <summary>
        /// The getter collects the text of every ProtectedDirectory element anywhere in the
        /// document, in document order. It returns the cached list itself, so changes a caller
        /// makes to that list are seen by later gets until the setter clears the cache.
        /// </summary>
        public static List<string> ProtectedDirectories
        {
            get
            {
                if (_ProtectedDirectories == null)
                {
                    List<string> templist = new List<string>();

                    XmlNodeList xnl = xmlhelper.doc.SelectNodes("//ProtectedDirectory");
                    if (xnl != null)
                    {
                        for (int x = 0; x < xnl.Count; x++)
                        {
                            templist.Add(xnl[x].InnerText);
                        }
                    }
                    _ProtectedDirectories = templist;
                    return templist;
                }
                else
                    return _ProtectedDirectories;
            }
            set
            {
                XmlNode listNode = xmlhelper.doc.SelectSingleNode("//ProtectedDirectories");
                // RemoveAll clears the container's children and attributes before the new entries
                // are appended. The stored list then matches value exactly, including its order
                // and any duplicates, and an empty value leaves the container empty.
                listNode.RemoveAll();

                for (int x = 0; x < value.Count; x++)
                {
                    xmlhelper.AddChildToElement((XmlElement)listNode, "ProtectedDirectory", value[x]);
                }
                xmlhelper.Save();
                Initialize();
                _ProtectedDirectories = null;
            }
        }

             private static List<UndoFile> _UndoFiles = null;

        /// <summary>
        /// Each UndoFile element must carry Date, XmlFile and ZipFile attributes. GetNamedItem
        /// returns null for a missing attribute, so reading Value on it throws and the whole get
        /// fails.
        /// </summary>
        public static List<UndoFile> UndoFiles
        {
            get
            {
                if (_UndoFiles == null)
                {
                    List<UndoFile> templist = new List<UndoFile>();

                    XmlNodeList xnl = xmlhelper.doc.SelectNodes("//UndoFile");
                    if (xnl != null)
                    {
                        for (int x = 0; x < xnl.Count; x++)
                        {
                            UndoFile uf = new UndoFile();
                            uf.Date = xnl[x].Attributes.GetNamedItem("Date").Value;
                            uf.XmlFile = xnl[x].Attributes.GetNamedItem("XmlFile").Value;
                            uf.ZipFile = xnl[x].Attributes.GetNamedItem("ZipFile").Value;
                            templist.Add(uf);
                        }
                    }
                    _UndoFiles = templist;
                    return templist;
                }
                else
                    return _UndoFiles;
            }
            set
            {
                XmlNode listNode = xmlhelper.doc.SelectSingleNode("//UndoFiles");
                listNode.RemoveAll();

                for (int x = 0; x < value.Count; x++)
                {
                    // The element text comes from UndoFile.ToString. The getter ignores that text
                    // and rebuilds each entry from the three attributes alone.
                    XmlElement elem = xmlhelper.AddChildToElement((XmlElement)listNode, "UndoFile", value[x].ToString());
                    xmlhelper.AddAttributeToElement(elem, "Date", value[x].Date);
                    xmlhelper.AddAttributeToElement(elem, "ZipFile", value[x].ZipFile);
                    xmlhelper.AddAttributeToElement(elem, "XmlFile", value[x].XmlFile);
                }
                xmlhelper.Save();
                Initialize();
                _UndoFiles = null;
            }
        }


        private static List<string> _ProtectedFiles = null;

        /// <summary>
        /// Uses the same cached read and replace-on-set scheme as ProtectedDirectories, over
        /// ProtectedFile elements inside ProtectedFiles.
        /// </summary>
        public static List<string> ProtectedFiles
        {
            get
            {
                if (_ProtectedFiles == null)
                {
                    List<string> templist = new List<string>();

                    XmlNodeList xnl = xmlhelper.doc.SelectNodes("//ProtectedFile");
                    if (xnl != null)
                    {
                        for (int x = 0; x < xnl.Count; x++)
                        {
                            templist.Add(xnl[x].InnerText);
                        }
                    }
                    _ProtectedFiles = templist;
                    return templist;
                }
                else
                    return _ProtectedFiles;
            }
            set
            {
                XmlNode listNode = xmlhelper.doc.SelectSingleNode("//ProtectedFiles");
                listNode.RemoveAll();

                for (int x = 0; x < value.Count; x++)
                {
                    xmlhelper.AddChildToElement((XmlElement)listNode, "ProtectedFile", value[x]);
                }
                xmlhelper.Save();
                Initialize();
                _ProtectedFiles = null;
            }
        }
        private static List<string> _JunkFiles = null;

        /// <summary>
        /// Uses the same cached read and replace-on-set scheme as ProtectedDirectories, over
        /// JunkFile elements inside JunkFiles.
        /// </summary>
        public static List<string> JunkFiles
        {
            get
            {
                if (_JunkFiles == null)
                {
                    List<string> templist = new List<string>();

                    XmlNodeList xnl = xmlhelper.doc.SelectNodes("//JunkFile");
                    if (xnl != null)
                    {
                        for (int x = 0; x < xnl.Count; x++)
                        {
                            templist.Add(xnl[x].InnerText);
                        }
                    }
                    _JunkFiles = templist;
                    return templist;
                }
                else
                    return _JunkFiles;
            }
            set
            {
                XmlNode listNode = xmlhelper.doc.SelectSingleNode("//JunkFiles");
                listNode.RemoveAll();

                for (int x = 0; x < value.Count; x++)
                {
                    xmlhelper.AddChildToElement((XmlElement)listNode, "JunkFile", value[x]);
                }
                xmlhelper.Save();
                Initialize();
                _JunkFiles = null;
            }
        }
        private static List<string> _IgnoreDirectories = null;

        /// <summary>
        /// Uses the same cached read and replace-on-set scheme as ProtectedDirectories, over
        /// IgnoreDirectory elements inside IgnoreDirectories.
        /// </summary>
        public static List<string> IgnoreDirectories
        {
            get
            {
                if (_IgnoreDirectories == null)
                {
                    List<string> templist = new List<string>();

                    XmlNodeList xnl = xmlhelper.doc.SelectNodes("//IgnoreDirectory");
                    if (xnl != null)
                    {
                        for (int x = 0; x < xnl.Count; x++)
                        {
                            templist.Add(xnl[x].InnerText);
                        }
                    }
                    _IgnoreDirectories = templist;
                    return templist;
                }
                else
                    return _IgnoreDirectories;
            }
            set
            {
                XmlNode listNode = xmlhelper.doc.SelectSingleNode("//IgnoreDirectories");
                listNode.RemoveAll();

                for (int x = 0; x < value.Count; x++)
                {
                    xmlhelper.AddChildToElement((XmlElement)listNode, "IgnoreDirectory", value[x]);
                }
                xmlhelper.Save();
                Initialize();
                _IgnoreDirectories = null;
            }
        }

        private static List<bool> _IgnoreDirectoriesExact = null;

        /// <summary>
        /// Each IgnoreDirectoryExact text goes through Boolean.Parse, so one malformed entry makes
        /// the whole get throw. The setter writes True or False through bool.ToString.
        /// </summary>
        public static List<bool> IgnoreDirectoriesExact
        {
            get
            {
                if (_IgnoreDirectoriesExact == null)
                {
                    List<bool> templist = new List<bool>();

                    XmlNodeList xnl = xmlhelper.doc.SelectNodes("//IgnoreDirectoryExact");
                    if (xnl != null)
                    {
                        for (int x = 0; x < xnl.Count; x++)
                        {
                            templist.Add(Boolean.Parse(xnl[x].InnerText));
                        }
                    }
                    _IgnoreDirectoriesExact = templist;
                    return templist;
                }
                else
                    return _IgnoreDirectoriesExact;
            }
            set
            {
                XmlNode listNode = xmlhelper.doc.SelectSingleNode("//IgnoreDirectoriesExact");
                listNode.RemoveAll();

                for (int x = 0; x < value.Count; x++)
                {
                    xmlhelper.AddChildToElement((XmlElement)listNode, "IgnoreDirectoryExact", value[x].ToString());
                }
                xmlhelper.Save();
                Initialize();
                _IgnoreDirectoriesExact = null;
            }
        }

        /// <summary>
        /// -2 marks the unread state here, rather than the -1 used by the boolean settings.
        /// </summary>
        private static int _MaxDepth = -2;

        public static int MaxDepth
        {
            get
            {
                // Int32.Parse throws FormatException on non-numeric text. The parsed value is
                // returned without being stored in _MaxDepth, so each get parses the element
                // again.
                if (_MaxDepth == -2)
                {
                    string Temp = xmlhelper.GetElementText("//MaxDepth");
                    return Int32.Parse(Temp);
                }
                else
                {
                    return _MaxDepth;
                }
            }
            set
            {
                xmlhelper.SetElementText("//MaxDepth", value.ToString());
                xmlhelper.Save();
                Initialize();
                _MaxDepth = -2;
            }
        }

        /// <summary>
        /// Replaces the combo's items with the stored history. RemoveEmptyEntries drops the empty
        /// piece after the trailing |||, so "a|||b|||" gives the two items a and b, and an empty
        /// setting gives no items.
        /// </summary>
        public static void FillRecentFilters(ComboBox cmb)
        {
            cmb.Items.Clear();
            string istr = Filters;
            string[] stra = istr.Split(new string[] { "|||" }, StringSplitOptions.RemoveEmptyEntries);
            for (int x = 0; x < stra.Length; x++)
            {
                cmb.Items.Add(stra[x]);
            }
        }

        /// <summary>
        /// Moves filter to the front of the history. An equal existing entry, matched by IndexOf
        /// with ordinal case-sensitive string equality, is removed first, so the same filter never
        /// appears twice.
        /// </summary>
        public static void AddRecentFilter(string filter, ComboBox cmb)
        {
            string istr = Filters;

            string[] stra = istr.Split(new string[] { "|||" }, StringSplitOptions.RemoveEmptyEntries);

            List<string> temp = ArrayToListString(stra);

            if (temp.IndexOf(filter) >= 0)
            {
                temp.RemoveAt(temp.IndexOf(filter));
            }

            temp.Insert(0, filter);

            string tempnew = "";
            // The loop stops once x passes 12, so at most 13 entries are kept and the oldest are
            // dropped. For example, 13 stored entries plus a new filter make 14; indices 0 to 12
            // are written and the last one is discarded.
            for (int x = 0; x < temp.Count; x++)
            {
                if (x > 12)
                {
                    break;
                }
                tempnew += temp[x] + "|||";
            }
            // Assigning Filters saves the file and reloads the document through Initialize.
            Filters = tempnew;
        }

        public static void FillRecentFiltersRegex(ComboBox cmb)
        {
            cmb.Items.Clear();
            string istr = FiltersRegex;
            string[] stra = istr.Split(new string[] { "|||" }, StringSplitOptions.RemoveEmptyEntries);
            for (int x = 0; x < stra.Length; x++)
            {
                cmb.Items.Add(stra[x]);
            }
        }

        /// <summary>
        /// Applies the same move-to-front and 13-entry cap as AddRecentFilter to the regex history.
        /// The result is written through FiltersRegex, which saves and reloads the file.
        /// </summary>
        public static void AddRecentFilterRegex(string filter, ComboBox cmb)
        {
            string istr = FiltersRegex;

            string[] stra = istr.Split(new string[] { "|||" }, StringSplitOptions.RemoveEmptyEntries);

            List<string> temp = ArrayToListString(stra);

            if (temp.IndexOf(filter) >= 0)
            {
                temp.RemoveAt(temp.IndexOf(filter));
            }

            temp.Insert(0, filter);

            string tempnew = "";
            for (int x = 0; x < temp.Count; x++)
            {
                if (x > 12)
                {
                    break;
                }
                tempnew += temp[x] + "|||";
            }
            FiltersRegex = tempnew;
        }

        /// <summary>
        /// Copies the elements in order into a new list, so later edits to the list leave the array
        /// unchanged. An empty array gives an empty list.
        /// </summary>
        public static List<string> ArrayToListString(string[] str)
        {
            List<string> temp = new List<string>();
            for (int x = 0; x < str.Length; x++)
            {
                temp.Add(str[x]);
            }
            return temp;
        }
    }
}
