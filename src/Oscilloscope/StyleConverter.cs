using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace Oscilloscope
{
    /// <summary>
    /// Lets a property grid expand a style object and shows its properties under the names read
    /// from the language file (key "str" + property name); a property without one keeps its name.
    /// </summary>
    internal class StyleConverter : ExpandableObjectConverter
    {
        private static readonly Dictionary<string, string> displayNames = new Dictionary<string, string>();

        /// <summary>
        /// Reads the display names of the type's properties, and of the pen properties among them.
        /// </summary>
        public static void LanguageChanged(string filePath, string applicationName, Type type)
        {
            StringBuilder tempBuilder = new StringBuilder(256);
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(type))
            {
                Language.GetPrivateProfileString(applicationName, "str" + pd.Name, "", tempBuilder, tempBuilder.Capacity, filePath);
                displayNames[pd.Name] = tempBuilder.ToString();
                tempBuilder.Remove(0, tempBuilder.Length);
                if (pd.PropertyType == typeof(PenProperty))
                    LanguageChanged(filePath, applicationName, typeof(PenProperty));
            }
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            List<PropertyDescriptor> collection = new List<PropertyDescriptor>();
            foreach (PropertyDescriptor pd in base.GetProperties(context, value, attributes))
            {
                EUClass.CustomPropertyDescriptor customPropertyDescriptor = new EUClass.CustomPropertyDescriptor(pd);
                string displayName;
                if (displayNames.TryGetValue(pd.Name, out displayName) && displayName != "")
                    customPropertyDescriptor.SetDisplayName(displayName);
                collection.Add(customPropertyDescriptor);
            }
            return new PropertyDescriptorCollection(collection.ToArray());
        }
    }
}
