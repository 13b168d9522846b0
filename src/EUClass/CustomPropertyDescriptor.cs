/*
 * Wraps a property descriptor so a property grid can show it under another name and description,
 * while values, type and read-only state still come from the wrapped one. The name and description
 * start as the wrapped property's and change only through the two setters.
 */
using System;
using System.ComponentModel;

namespace EUClass
{
    /// <summary>
    /// A property as a property grid shows it, with a display name and description of its own;
    /// everything else is the wrapped property's.
    /// </summary>
    public class CustomPropertyDescriptor : PropertyDescriptor
    {
        private readonly PropertyDescriptor property;
        private string displayName;
        private string description;

        /// <summary>
        /// The base constructor takes the wrapped descriptor's name and attributes; the two fields
        /// then hold the text the overrides return.
        /// </summary>
        public CustomPropertyDescriptor(PropertyDescriptor property)
            : base(property)
        {
            this.property = property;
            this.displayName = property.DisplayName;
            this.description = property.Description;
        }

        public void SetDisplayName(string displayName)
        {
            this.displayName = displayName;
        }

        public void SetDescription(string description)
        {
            this.description = description;
        }

        public override string DisplayName { get { return displayName; } }
        public override string Description { get { return description; } }
        public override Type ComponentType { get { return property.ComponentType; } }
        public override bool IsReadOnly { get { return property.IsReadOnly; } }
        public override Type PropertyType { get { return property.PropertyType; } }
        public override bool CanResetValue(object component) { return property.CanResetValue(component); }
        /// <summary>
        /// Reads and writes go through the wrapped descriptor, so the component itself is changed,
        /// not a copy here.
        /// </summary>
        public override object GetValue(object component) { return property.GetValue(component); }
        public override void ResetValue(object component) { property.ResetValue(component); }
        public override void SetValue(object component, object value) { property.SetValue(component, value); }
        public override bool ShouldSerializeValue(object component) { return property.ShouldSerializeValue(component); }
    }
}
