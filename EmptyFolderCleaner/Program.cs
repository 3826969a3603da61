/*
 * Starts the application: installs exception handlers, handles a one-shot initialization switch,
 * and, unless running portable, repairs registry state and picks the UI language. It then either
 * deletes settings on an uninstall switch or loads settings, parses the arguments and shows the
 * context menu. SetLanguage reads the language from settings in portable mode or from a per-user
 * registry key otherwise. On first run it asks through a dialog, then applies the choice to the
 * thread UI culture and the application culture. Two helpers copy the localized help file and
 * write installer script lines for each language folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Web;
using System.Windows.Forms;

namespace EmptyFolderCleaner {
  static class Program {
    /// <summary>
    /// Each subfolder of the help folder except images is taken as a language folder. Its manual is
    /// copied into the same-named folder under the debug output, replacing any existing copy.
    /// File.Copy throws if that target folder does not exist.
    /// </summary>
    static void SetupLocalized() {
      string[] directories = Directory.GetDirectories(@"c:\Code\File Utilities\EmptyFolderCleaner\helpfile\");
      for (var i = 0; i < directories.Length; i++) {
        if (Path.GetFileName(directories[i]) != "images") {
          File.Copy(directories[i] + "\\Empty Folders Cleaner - Users Manual.chm", @"c:\Code\File Utilities\EmptyFolderCleaner\EmptyFolderCleaner\EmptyFolderCleaner\bin\Debug\" + Path.GetFileName(directories[i]) + "\\Empty Folders Cleaner - Users Manual.chm", true);
        }
      }
    }

    /// <summary>
    /// For each language folder other than images, writes four installer commands: create and
    /// select the language folder under $INSTDIR, then add that language's resource assembly and
    /// manual. The StreamWriter overwrites nsilang.txt on each run.
    /// </summary>
    static void SetupNSILang() {
      string[] directories = Directory.GetDirectories(@"c:\Code\File Utilities\EmptyFolderCleaner\helpfile\");
      using (StreamWriter sw = new StreamWriter(@"c:\Code\File Utilities\EmptyFolderCleaner\EmptyFolderCleaner\EmptyFolderCleaner\bin\Debug\nsilang.txt")) {
        for (var i = 0; i < directories.Length; i++) {
          if (Path.GetFileName(directories[i]) != "images") {
            sw.WriteLine("CreateDirectory \"$INSTDIR\\" + Path.GetFileName(directories[i]) + "\"");
            sw.WriteLine("SetOutPath \"$INSTDIR\\" + Path.GetFileName(directories[i]) + "\"");
            sw.WriteLine("File \"..\\..\\..\\Dotfuscated\\" + Path.GetFileName(directories[i]) + "\\PDFPasswordRemover.resources.dll\"");
            sw.WriteLine("File \"" + Path.GetFileName(directories[i]) + "\\PDF Password Remover Users Manual.chm\"");
          }
        }
      }
    }

    [STAThread]
    private static void Main(string[] args) {
      // Add the event handler for handling UI thread exceptions to the event.
      ExceptionsHelper.AddUnhandledExceptionHandlers();
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      // The -initapp switch runs only the context-menu initialization and exits before any
      // handler, registry or language work. It must match the first argument exactly, unlike the
      // uninstall switch below, which only has to be its prefix.
      if (args != null && args.Length != 0 && args[0] == "-initapp") {
        ContextMenuHelper.InitApp();
        Environment.Exit(0);
      }
      // The exit handler is registered after the -initapp exit, so that path never runs it.
      AppDomain.CurrentDomain.ProcessExit += MiscHelper.CurrentDomain_ProcessExit;

      // In portable mode the registry repair and language setup are skipped here; SetLanguage has
      // a portable branch, but Main does not call it on this path.
      if (!Module.Portable) {
        RegistryHelper.FixRegistry();
        frmLanguage.SetLanguages();
        Program.SetLanguage();
      }

      // The uninstall path deletes the settings file and opens a feedback page in the default
      // browser, passing the URL-encoded short title; settings are never loaded on this path.
      if (args.Length != 0 && args[0].StartsWith("/uninstall")) {
        Module.DeleteApplicationSettingsFile();
        Process.Start("https://brimevio.com/support/bugfeature.php?uninstall=true&app=" + HttpUtility.UrlEncode(Module.ShortApplicationTitle));
      } else {
        SettingsHelper.Initialize();
        ArgsParser.ParseArgs(args);
        ContextMenuHelper.DisplayContextMenu();
      }
    }

    public static void SetLanguage() {
      if (Module.Portable) {
        SettingsHelper.Initialize();
        string selectedLanguage;
        // An empty stored language means no choice has been made yet. The code picked in the
        // dialog is saved to settings before it is applied.
        if (SettingsHelper.SelectedLanguage == string.Empty) {
          frmLanguage frmLang = new frmLanguage();
          frmLang.ShowDialog();
          SettingsHelper.SelectedLanguage = frmLanguage.SelectedLanguageCode;
        }
        selectedLanguage = SettingsHelper.SelectedLanguage;
        Module.SelectedLanguage = selectedLanguage;
        // en-US maps to the invariant culture rather than a specific one. Failures setting
        // Application.CurrentCulture are swallowed so the UI culture still applies. An invalid
        // code makes the CultureInfo constructor throw, which is shown as an error and leaves both
        // cultures unchanged.
        if (selectedLanguage == "en-US") {
          System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;
          try {
            Application.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
          } catch { }
        } else {
          try {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(selectedLanguage);
            try {
              Application.CurrentCulture = new System.Globalization.CultureInfo(selectedLanguage);
            } catch { }
          } catch (Exception ex) {
            Module.ShowError(ex);
          }
        }
      } else {
        // Both variables start as HKCU so the finally block has something to close even if opening
        // the subkeys throws.
        Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser;
        Microsoft.Win32.RegistryKey appKey = Microsoft.Win32.Registry.CurrentUser;
        string selectedLanguage = "";
        try {
          // Opens the vendor key for writing and creates it when missing, then does the same for
          // the application subkey beneath it.
          key = key.OpenSubKey("Software\\brimevio Software", true);
          if (key == null) {
            key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\brimevio Software");
          }
          appKey = key.OpenSubKey("Empty Folder Cleaner", true);
          if (appKey == null) {
            appKey = key.CreateSubKey("Empty Folder Cleaner");
          }

          // The parent key is closed once the application key is open; from here key and appKey
          // refer to the same application key.
          key.Close();
          key = appKey;
          bool changeMenuCaption = false;
          // A missing Language value triggers the dialog, and the chosen code is written back.
          // changeMenuCaption records that the language was chosen just now.
          if (key.GetValue("Language") == null) {
            frmLanguage frmLang = new frmLanguage();
            frmLang.ShowDialog();
            key.SetValue("Language", frmLanguage.SelectedLanguageCode);
            changeMenuCaption = true;
          }
          if (key != null && key.GetValue("Language") != null) {
            selectedLanguage = key.GetValue("Language").ToString();
            Module.SelectedLanguage = selectedLanguage;
            if (selectedLanguage == "en-US") {
              System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;
              try {
                Application.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
              } catch { }
            } else {
              try {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(selectedLanguage);
                try {
                  Application.CurrentCulture = new System.Globalization.CultureInfo(selectedLanguage);
                } catch { }
              } catch (Exception ex) {
                Module.ShowError(ex);
              }
            }
          }

          // Only when the language was just chosen is the menu caption stored, translated; this
          // happens after the culture has been applied above.
          if (changeMenuCaption) {
            key.SetValue("Menu Item Caption", TranslateHelper.Translate("Remove Empty Folders"));
          }

        } catch (Exception ex) {
          // Any registry failure is shown to the user, and the rest of the language setup is
          // skipped.
          Module.ShowError(ex);
        } finally {
          key.Close();
          appKey.Close();
        }
      }
    }
  }
}
