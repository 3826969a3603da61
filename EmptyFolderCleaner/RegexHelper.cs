/*
 * Turns the user's ignore-folder, protected-file and junk-file entries from settings into
 * compiled, case-insensitive regular expressions, and reports whether a string matches any of
 * them. InitializeRegex rebuilds all four static lists and must run before the Is checks, which
 * otherwise test against the last lists built (empty at start). Entries prefixed "Regex : " are
 * used as raw patterns; the others are wildcards, where ? is one character and * is any run.
 * Ignore entries that name an existing folder match that full path and everything beneath it. All
 * other ignore entries are tested against the last path segment only.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;

namespace EmptyFolderCleaner {
  class RegexHelper {
    /// <summary>
    /// RegexIgnoreDirectoriesIsExact runs parallel to RegexIgnoreDirectories: flag i says whether
    /// regex i matches a full path (true) or only a folder name (false).
    /// </summary>
    static List<Regex> RegexIgnoreDirectories = new List<Regex>();
    static List<bool> RegexIgnoreDirectoriesIsExact = new List<bool>();
    static List<Regex> RegexProtectedFiles = new List<Regex>();
    static List<Regex> RegexJunkFiles = new List<Regex>();

    /// <summary>
    /// Escapes the text, then turns the escaped ? and * back into regex wildcards. Example: "*.tmp"
    /// escapes to "\*\.tmp" and becomes ".*\.tmp". Callers wrap it in ^ and $, so it matches
    /// "a.tmp" but not "a.tmp.bak".
    /// </summary>
    public static string FixForWildcards(string regex) {
      regex = Regex.Escape(regex);
      regex = regex.Replace("\\?", ".{1}").Replace("\\*", ".*");
      return (regex);
    }

    /// <summary>
    /// The lists are replaced rather than cleared, so a rebuild discards every earlier pattern and
    /// keeps the two ignore lists the same length.
    /// </summary>
    public static void InitializeRegex() {
      RegexIgnoreDirectories = new List<Regex>();
      RegexProtectedFiles = new List<Regex>();
      RegexJunkFiles = new List<Regex>();
      RegexIgnoreDirectoriesIsExact = new List<bool>();
      for (int ii = 0; ii < SettingsHelper.IgnoreDirectories.Count; ii++) {

        Regex reg = null;
        if (SettingsHelper.IgnoreDirectories[ii].StartsWith("Regex : ")) {
          string str = SettingsHelper.IgnoreDirectories[ii].Substring("Regex : ".Length);
          // An entry naming an existing folder is escaped and must be followed by a separator or
          // the end. It therefore matches that full path and everything below it, not a sibling
          // whose name begins with it.
          if ((Module.IsValidDiretory(str)) && (Directory.Exists(str))) {
            RegexIgnoreDirectoriesIsExact.Add(true);
            reg = new Regex("^(?:" + Module.RegexEscape(str.TrimEnd('\\', '/')) + @")(?:[\\/]|$)", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
          } else {
            RegexIgnoreDirectoriesIsExact.Add(false);
            // Otherwise the text after the prefix is used unescaped as a whole-name pattern. An
            // invalid pattern makes the Regex constructor throw out of InitializeRegex.
            reg = new Regex("^" + SettingsHelper.IgnoreDirectories[ii].Substring("Regex : ".Length) + "$", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
          }
        } else {
          string str = SettingsHelper.IgnoreDirectories[ii];
          if ((Module.IsValidDiretory(str)) && (Directory.Exists(str))) {
            RegexIgnoreDirectoriesIsExact.Add(true);
            reg = new Regex("^(?:" + Module.RegexEscape(str.TrimEnd('\\', '/')) + @")(?:[\\/]|$)", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
          } else {
            RegexIgnoreDirectoriesIsExact.Add(false);
            // A plain entry that is not an existing folder is a wildcard name pattern. For
            // example, "bin*" ignores any folder named "bin" or "binaries" at any depth.
            reg = new Regex("^" + FixForWildcards(SettingsHelper.IgnoreDirectories[ii]) + "$", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
          }
        }
        RegexIgnoreDirectories.Add(reg);
      }

      for (int ii = 0; ii < SettingsHelper.ProtectedFiles.Count; ii++) {
        Regex reg = null;
        if (SettingsHelper.ProtectedFiles[ii].StartsWith("Regex : ")) {
          // Protected and junk entries are built the same way as whole-string patterns. Whether
          // they see a file name or a full path depends on what the caller passes.
          reg = new Regex("^" + SettingsHelper.ProtectedFiles[ii].Substring("Regex : ".Length) + "$", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
        } else {
          reg = new Regex("^" + FixForWildcards(SettingsHelper.ProtectedFiles[ii]) + "$", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
        }
        RegexProtectedFiles.Add(reg);
      }

      for (int ii = 0; ii < SettingsHelper.JunkFiles.Count; ii++) {
        Regex reg = null;
        if (SettingsHelper.JunkFiles[ii].StartsWith("Regex : ")) {
          reg = new Regex("^" + SettingsHelper.JunkFiles[ii].Substring("Regex : ".Length) + "$", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
        } else {
          reg = new Regex("^" + FixForWildcards(SettingsHelper.JunkFiles[ii]) + "$", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
        }
        RegexJunkFiles.Add(reg);
      }

    }

    /// <summary>
    /// Returns on the first matching pattern. Exact entries test the full path; the others test
    /// only Path.GetFileName of it. A path ending in a separator therefore gives an empty name,
    /// which only patterns such as * match.
    /// </summary>
    public static bool IsIgnoreDirectory(string str) {
      for (int ii = 0; ii < RegexIgnoreDirectories.Count; ii++) {
        // The count check keeps a shorter flag list from throwing; a missing flag falls back to
        // the name test.
        if (RegexIgnoreDirectoriesIsExact.Count > ii && RegexIgnoreDirectoriesIsExact[ii]) {
          if (RegexIgnoreDirectories[ii].IsMatch(str))
            return (true);
        } else {
          string fileName = Path.GetFileName(str);
          if (RegexIgnoreDirectories[ii].IsMatch(fileName))
            return (true);
        }

      }
      return (false);
    }

    /// <summary>
    /// With no protected entries this returns false for every input.
    /// </summary>
    public static bool IsProtectedFile(string str) {
      for (int ii = 0; ii < RegexProtectedFiles.Count; ii++) {
        if (RegexProtectedFiles[ii].IsMatch(str))
          return (true);
      }
      return (false);
    }

    /// <summary>
    /// With no junk entries this returns false for every input.
    /// </summary>
    public static bool IsJunkFile(string str) {
      for (int ii = 0; ii < RegexJunkFiles.Count; ii++) {
        if (RegexJunkFiles[ii].IsMatch(str))
          return (true);
      }
      return (false);
    }
  }
}
