/*
 * Maps every settings object to and from a flat Data store of text keys by reflection. ReadValues
 * and StoreValues walk the same public instance properties with the same skip rules and key paths,
 * recursing into child settings objects and list entries, so what one writes the other reads.
 * CopyValues and HasSameValues are both built on a round trip through a fresh store, while Format
 * and TryParse turn plain values into invariant-culture text and back.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using taldario.DataStorage;

namespace taldario.PDFCreator.Conversion.Settings
{
    /// <summary>
    /// Base of every settings class of the model. Each public property is kept under the path of
    /// its object and its own name: plain values (text, numbers, switches, enums) as text, settings
    /// objects below "Name\", and lists of settings objects or texts as "Name\numClasses" and
    /// "Name\0\..." per entry. A value that is missing or cannot be read keeps the default.
    /// </summary>
    public abstract class SettingsBase
    {
        /// <summary>
        /// Static members, such as PdfCreatorSettings.SettingsFile, are not stored.
        /// </summary>
        private const BindingFlags PublicInstance = BindingFlags.Public | BindingFlags.Instance;

        public virtual void ReadValues(Data data, string path)
        {
            foreach (var property in GetType().GetProperties(PublicInstance))
            {
                // Indexers are skipped, since GetValue without index arguments cannot read them.
                if (property.GetIndexParameters().Length > 0 || IsViewOfStoredValue(property))
                    continue;
                var key = path + property.Name;
                var type = property.PropertyType;
                if (typeof(SettingsBase).IsAssignableFrom(type))
                {
                    var child = (SettingsBase)property.GetValue(this);
                    // A null child is created when the property can be set; a read-only null child
                    // is passed over.
                    if (child == null && property.CanWrite)
                        property.SetValue(this, child = (SettingsBase)Activator.CreateInstance(type));
                    child?.ReadValues(data, key + "\\");
                }
                else if (type.IsGenericType && property.GetValue(this) is IList list)
                {
                    var count = data.GetValue(key + "\\numClasses");
                    // Without a readable count the list keeps its current entries, defaults
                    // included.
                    if (!int.TryParse(count, out var n))
                        continue;
                    // Cleared first, so reading replaces the entries rather than adding to them; a
                    // stored count of "0" empties the list.
                    list.Clear();
                    var itemType = type.GetGenericArguments()[0];
                    for (int i = 0; i < n; i++)
                    {
                        var itemPath = key + "\\" + i + "\\";
                        if (itemType == typeof(string))
                        {
                            // Text entries sit at "Name\0", "Name\1" without a trailing separator;
                            // a missing one becomes the empty text.
                            list.Add(data.GetValue(key + "\\" + i) ?? "");
                            continue;
                        }
                        // Any other entry type must derive from SettingsBase and have a public
                        // parameterless constructor.
                        var item = (SettingsBase)Activator.CreateInstance(itemType);
                        item.ReadValues(data, itemPath);
                        list.Add(item);
                    }
                }
                else if (property.CanWrite)
                {
                    var text = data.GetValue(key);
                    // A missing or unparseable value leaves the property as it was, so the
                    // initializer's default stays.
                    if (text != null && TryParse(text, type, out var value))
                        property.SetValue(this, value);
                }
            }
        }

        public virtual void StoreValues(Data data, string path)
        {
            foreach (var property in GetType().GetProperties(PublicInstance))
            {
                if (property.GetIndexParameters().Length > 0 || IsViewOfStoredValue(property))
                    continue;
                var key = path + property.Name;
                var value = property.GetValue(this);
                // Chosen by the runtime value: a null child writes nothing, and reading later
                // builds a default one.
                if (value is SettingsBase child)
                {
                    child.StoreValues(data, key + "\\");
                }
                else if (value is IList list && property.PropertyType.IsGenericType)
                {
                    data.SetValue(key + "\\numClasses", list.Count.ToString(CultureInfo.InvariantCulture));
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i] is SettingsBase item)
                            item.StoreValues(data, key + "\\" + i + "\\");
                        else
                            data.SetValue(key + "\\" + i, list[i]?.ToString() ?? "");
                    }
                }
                else if (property.CanWrite && IsPlain(property.PropertyType))
                {
                    data.SetValue(key, Format(value));
                }
            }
        }

        /// <summary>A deep copy, made by storing this object's values and reading them into a new one.</summary>
        public SettingsBase CopyValues()
        {
            var data = Data.CreateDataStorage();
            StoreValues(data, "");
            // The new object starts with its initializers' defaults, which values that were not
            // stored keep; a ConversionProfile copy has the same Guid, since Guid is stored.
            var copy = (SettingsBase)Activator.CreateInstance(GetType());
            copy.ReadValues(data, "");
            return copy;
        }

        /// <summary>True when both objects are of one type and store the same values.</summary>
        public bool HasSameValues(SettingsBase other)
        {
            // Exact type match: an instance of a derived type is never equal.
            if (other == null || other.GetType() != GetType())
                return false;
            Data mine = Data.CreateDataStorage(), theirs = Data.CreateDataStorage();
            StoreValues(mine, "");
            other.StoreValues(theirs, "");
            // Only this object's keys are walked; as both share one type, a longer list in the
            // other still differs in its numClasses value. A root-level value has no section, so
            // its name alone is the key.
            foreach (var section in mine.GetSections())
                foreach (var pair in mine.GetValues(section))
                    if (theirs.GetValue(section.Length == 0 ? pair.Key : section + "\\" + pair.Key) != pair.Value)
                        return false;
            return true;
        }

        /// <summary>A property marked [Browsable(false)] is a view of a stored value and is not kept itself.</summary>
        private static bool IsViewOfStoredValue(PropertyInfo property)
        {
            var browsable = (System.ComponentModel.BrowsableAttribute)Attribute.GetCustomAttribute(property, typeof(System.ComponentModel.BrowsableAttribute));
            // Only an explicit [Browsable(false)] counts; a property without the attribute is
            // stored.
            return browsable != null && !browsable.Browsable;
        }

        private static bool IsPlain(Type type)
        {
            // Text, a primitive (bool, int, float, double, char and the like), an enum, decimal or
            // DateTime; Color, a struct, is none of these.
            return type == typeof(string) || type.IsPrimitive || type.IsEnum || type == typeof(decimal) || type == typeof(DateTime);
        }

        private static string Format(object value)
        {
            if (value == null)
                return "";
            // Round-trip "o" format, read back with RoundtripKind so the DateTimeKind survives.
            if (value is DateTime time)
                return time.ToString("o", CultureInfo.InvariantCulture);
            // Invariant culture: 0.66 becomes "0.66", true becomes "True", an enum its member
            // name.
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static bool TryParse(string text, Type type, out object value)
        {
            value = null;
            // Bad input throws and is caught below: "abc" or "99999999999" for an int, or an
            // unknown enum name, gives false; enum names compare without case and numeric text
            // such as "1" is accepted.
            try
            {
                if (type == typeof(string))
                    value = text;
                else if (type.IsEnum)
                    value = Enum.Parse(type, text, true);
                else if (type == typeof(bool))
                    value = bool.Parse(text);
                else if (type == typeof(DateTime))
                    value = DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                else if (IsPlain(type))
                    value = Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
                else
                    return false;
                return true;
            }
            catch (FormatException) { return false; }
            catch (OverflowException) { return false; }
            catch (ArgumentException) { return false; }
        }
    }
}
