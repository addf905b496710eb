// Stand-in for the maker's taldario.DynamicTranslator library: translations are looked up by
// section and item; Translate sets the texts of a WPF window's or control's, or a Windows Forms
// form's or control's, named elements from the section named after its type.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace taldario.DynamicTranslator
{
    public interface ITranslator
    {
        /// <summary>The translated text, or "" when the language has none.</summary>
        string GetTranslation(string section, string item);

        /// <summary>The translated text, or defaultValue when the language has none.</summary>
        string GetTranslation(string section, string item, string defaultValue);

        /// <summary>The translated text with its placeholders filled from args, or "" when the language has none.</summary>
        string GetFormattedTranslation(string section, string item, params object[] args);

        /// <summary>Translates the named elements of a WPF element or a Windows Forms control.</summary>
        void Translate(object target);
    }

    public abstract class Translator : ITranslator
    {
        public abstract string GetTranslation(string section, string item);

        public string GetTranslation(string section, string item, string defaultValue)
        {
            var value = GetTranslation(section, item);
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        public string GetFormattedTranslation(string section, string item, params object[] args)
        {
            var value = GetTranslation(section, item);
            return string.IsNullOrEmpty(value) ? "" : string.Format(value, args);
        }

        /// <summary>The languages whose INI files lie in the folder.</summary>
        public static List<Language> FindTranslations(string translationFolder)
        {
            return new LanguageLoader(translationFolder).GetAvailableLanguages().ToList();
        }

        /// <summary>
        /// The section is the target's type name without its first namespace part, e.g.
        /// "HotFolder.Views.Wizard.OutputFilesControl"; the items are "ElementName.Property" (and
        /// "Title" or "Text" for the window or form itself). Nested user controls are left to
        /// translate themselves. Elements without a translation keep their text.
        /// </summary>
        public void Translate(object target)
        {
            var fullName = target.GetType().FullName ?? "";
            var dot = fullName.IndexOf('.');
            var section = dot < 0 ? fullName : fullName.Substring(dot + 1);

            // Kept in separate methods, so that translating a form never loads WPF, which Mono lacks.
            if (target is System.Windows.Forms.Control control)
                TranslateForm(section, control);
            else
                TranslateWpf(section, target);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TranslateForm(string section, System.Windows.Forms.Control control)
        {
            if (control is System.Windows.Forms.Form)
                Apply(section, "Text", text => control.Text = text);
            TranslateControls(section, control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TranslateWpf(string section, object target)
        {
            if (target is Window window)
                Apply(section, "Title", text => window.Title = text);
            if (target is DependencyObject element)
                TranslateElements(section, element);
        }

        private void Apply(string section, string item, System.Action<string> set)
        {
            var value = GetTranslation(section, item);
            if (!string.IsNullOrEmpty(value))
                set(value);
        }

        private void TranslateControls(string section, System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control control in parent.Controls)
            {
                if (!string.IsNullOrEmpty(control.Name) && !(control is System.Windows.Forms.TextBoxBase)
                    && !(control is System.Windows.Forms.ListControl) && !(control is System.Windows.Forms.UpDownBase))
                    Apply(section, control.Name + ".Text", text => control.Text = text);

                if (!(control is System.Windows.Forms.UserControl))
                    TranslateControls(section, control);
            }
        }

        private void TranslateElements(string section, DependencyObject parent)
        {
            foreach (var child in LogicalTreeHelper.GetChildren(parent).OfType<DependencyObject>())
            {
                if (child is FrameworkElement element && !string.IsNullOrEmpty(element.Name))
                {
                    var name = element.Name;
                    if (element is TextBlock textBlock)
                        Apply(section, name + ".Text", text => textBlock.Text = text);
                    if (element is HeaderedContentControl headered && headered.Header is string)
                        Apply(section, name + ".Header", text => headered.Header = text);
                    if (element is ContentControl content && content.Content is string)
                        Apply(section, name + ".Content", text => content.Content = text);
                    if (element.ToolTip is string)
                        Apply(section, name + ".ToolTip", text => element.ToolTip = text);
                }

                if (!(child is UserControl) && !(child is Window))
                    TranslateElements(section, child);
            }
        }
    }
}
