/*
 * Builds three lists aligned by index from FlagCultures: culture codes, English names and flag
 * images. The dialog shows them in a list view and records the user's pick in
 * SelectedLanguageCode. SetLanguages has to run before the dialog is made, since the constructor
 * only reads the lists. SelectedLanguageCode also picks the item selected when the dialog opens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace EmptyFolderCleaner
{
    /// <summary>
    /// The languages the program offers, each with its flag from ResFlags, and the dialog that
    /// asks for one.
    /// </summary>
    public partial class frmLanguage : Form
    {
        /// <summary>
        /// Entry i of LangCodes, LangDesc and LangImg all describe the same language.
        /// </summary>
        public static List<string> LangCodes = new List<string>();

        public static List<string> LangDesc = new List<string>();

        public static List<Image> LangImg = new List<Image>();

        public static string SelectedLanguageCode = "en-US";

        /// <summary>
        /// The culture of each flag in ResFlags; English (en-US) comes first with the British flag.
        /// </summary>
        private static readonly string[] FlagCultures = {
            "flag_great_britain", "en-US", "flag_albania", "sq-AL", "flag_belarus", "be-BY", "flag_bulgaria", "bg-BG",
            "flag_china", "zh-CN", "flag_croatia", "hr-HR", "flag_czech_republic", "cs-CZ", "flag_denmark", "da-DK",
            "flag_estonia", "et-EE", "flag_finland", "fi-FI", "flag_france", "fr-FR", "flag_georgia", "ka-GE",
            "flag_germany", "de-DE", "flag_greece", "el-GR", "flag_hungary", "hu-HU", "flag_iceland", "is-IS",
            "flag_india", "hi-IN", "flag_indonesia", "id-ID", "flag_iran", "fa-IR", "flag_ireland", "ga-IE",
            "flag_israel", "he-IL", "flag_italy", "it-IT", "flag_japan", "ja-JP", "flag_kenya", "sw-KE",
            "flag_latvia", "lv-LV", "flag_lithuania", "lt-LT", "flag_netherlands", "nl-NL", "flag_norway", "nb-NO",
            "flag_pakistan", "ur-PK", "flag_philippines", "fil-PH", "flag_poland", "pl-PL", "flag_portugal", "pt-PT",
            "flag_romania", "ro-RO", "flag_russia", "ru-RU", "flag_saudi_arabia", "ar-SA", "flag_serbia_montenegro", "sr-Latn-RS",
            "flag_slovakia", "sk-SK", "flag_slovenia", "sl-SI", "flag_south_africa", "af-ZA", "flag_south_korea", "ko-KR",
            "flag_spain", "es-ES", "flag_sweden", "sv-SE", "flag_taiwan", "zh-TW", "flag_thailand", "th-TH",
            "flag_turkey", "tr-TR", "flag_ukraine", "uk-UA", "flag_vietnam", "vi-VN" };

        public static void SetLanguages()
        {
            // New lists, so calling this again starts over instead of adding duplicates.
            LangCodes = new List<string>();
            LangDesc = new List<string>();
            LangImg = new List<Image>();
            // Steps through name/culture pairs: at i = 2 the resource is "flag_albania" and the
            // code "sq-AL", so Albanian goes at index 1.
            for (int i = 0; i < FlagCultures.Length; i += 2)
            {
                LangCodes.Add(FlagCultures[i + 1]);
                LangDesc.Add(new CultureInfo(FlagCultures[i + 1]).EnglishName);
                LangImg.Add((Image)ResFlags.ResourceManager.GetObject(FlagCultures[i]));
            }
        }

        public frmLanguage()
        {
            InitializeComponent();
            this.Text = Module.ShortApplicationTitle;
            ImageList flags = new ImageList();
            lvLanguages.SmallImageList = flags;
            for (int i = 0; i < LangCodes.Count; i++)
            {
                flags.Images.Add(LangImg[i]);
                // Image index i matches the flag added just before, because both lists grow
                // together.
                ListViewItem lvi = lvLanguages.Items.Add(LangDesc[i], i);
                lvi.Tag = LangCodes[i];
                lvi.Selected = LangCodes[i] == SelectedLanguageCode;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvLanguages.SelectedItems.Count > 0)
            {
                SelectedLanguageCode = lvLanguages.SelectedItems[0].Tag.ToString();
            }
            // Both OK and a double click end here with OK; with nothing selected, the previous
            // code stays.
            this.DialogResult = DialogResult.OK;
        }
    }
}
