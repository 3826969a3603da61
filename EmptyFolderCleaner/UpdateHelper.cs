using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace EmptyFolderCleaner
{
    class UpdateHelper
    {
        /// <summary>
        /// At most once a week, reads the latest version number from the version address and,
        /// when it is newer than this build, offers to download it. A check that gets no answer
        /// says nothing.
        /// </summary>
        public static void InitializeCheckVersionWeek()
        {
            if (!IsCheckDue(RegistryHelper.GetKeyValue("LastVersionCheck"), DateTime.Now))
                return;

            RegistryHelper.SetKeyValue("LastVersionCheck", DateTime.Now.ToString("o", CultureInfo.InvariantCulture));

            try
            {
                WebRequest req = WebRequest.Create(Properties.Settings.Default.VersionURL);
                req.Timeout = 5000;
                string latest;
                using (StreamReader sr = new StreamReader(req.GetResponse().GetResponseStream()))
                {
                    latest = sr.ReadToEnd().Trim();
                }

                if (IsNewer(latest, typeof(UpdateHelper).Assembly.GetName().Version) &&
                    Module.ShowQuestionDialog("A new version has been released. Would you like to download it now ?", TranslateHelper.Translate("Download new version ?")) == DialogResult.Yes)
                {
                    Process.Start(Module.DownloadURL);
                }
            }
            catch { }
        }

        /// <summary>
        /// Due when no earlier check is stored or it is a week old.
        /// </summary>
        public static bool IsCheckDue(string lastCheck, DateTime now)
        {
            DateTime last;
            return !DateTime.TryParse(lastCheck, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out last) || now - last >= TimeSpan.FromDays(7);
        }

        public static bool IsNewer(string latest, Version current)
        {
            Version v;
            return Version.TryParse(latest, out v) && v > current;
        }
    }
}
