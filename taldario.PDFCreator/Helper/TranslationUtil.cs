using System;
using System.Collections.Generic;
using System.Windows.Forms;
using taldario.DynamicTranslator;
using taldario.PDFCreator.Conversion.Settings;

namespace taldario.PDFCreator.Helper
{
    /// <summary>
    /// Shortcuts to the shared translator of TranslationHelper for forms and controls: texts,
    /// formatted texts, enum combo boxes and profile names.
    /// </summary>
    public static class TranslationUtil
    {
        public static Translator TranslatorInstance
        {
            get { return TranslationHelper.Instance.TranslatorInstance; }
        }

        public static string GetTranslation(string section, string item, string defaultValue)
        {
            return TranslatorInstance.GetTranslation(section, item, defaultValue);
        }

        /// <summary>The translated text with args filled in, e.g. "{0} files" with 3 gives "3 files".</summary>
        public static string GetFormattedTranslation(string section, string item, string defaultValue, params object[] args)
        {
            return string.Format(GetTranslation(section, item, defaultValue), args);
        }

        /// <summary>
        /// Fills the combo box with the translated names of TEnum's values in declaration order
        /// (section TEnum, key the value's name), keeping the selected index.
        /// </summary>
        public static void TranslateComboBox<TEnum>(ComboBox comboBox) where TEnum : struct
        {
            int selected = comboBox.SelectedIndex;
            comboBox.Items.Clear();
            foreach (var name in Enum.GetNames(typeof(TEnum)))
                comboBox.Items.Add(GetTranslation(typeof(TEnum).Name, name, name));
            if (selected < comboBox.Items.Count)
                comboBox.SelectedIndex = selected;
        }

        /// <summary>Gives the default profile its name in the current language.</summary>
        public static void TranslateProfileList(IList<ConversionProfile> profiles)
        {
            foreach (var profile in profiles)
            {
                if (profile.Guid == SettingsHelper.DefaultProfileGuid)
                    profile.Name = GetTranslation("ProfileNames", "DefaultGuid", "<Default Profile>");
            }
        }
    }
}
