using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace OctoEditor
{
    /// <summary>
    /// The property bag that the Attributes, Materials and Animators grids show: one row for each
    /// CustomProperty, in the order added.
    /// </summary>
    public class CustomClass : CollectionBase, ICustomTypeDescriptor
    {
        /// <summary>
        /// The row last selected in the grid, or -1.
        /// </summary>
        public int SelectedIndex = -1;

        /// <summary>
        /// The grid that shows this bag, refreshed after a value changes.
        /// </summary>
        public PropertyGrid AssociatedGrid;

        /// <summary>
        /// Raised after the grid writes a row, with the row and its value before the change.
        /// </summary>
        public event Action<CustomProperty, object> ValueChanged;

        public void Add(CustomProperty property)
        {
            property.Owner = this;
            List.Add(property);
        }

        public CustomProperty this[int index]
        {
            get { return (CustomProperty)List[index]; }
        }

        public CustomProperty this[string name]
        {
            get
            {
                foreach (CustomProperty property in List)
                    if (property.Name == name)
                        return property;
                return null;
            }
        }

        internal void OnValueChanged(CustomProperty property, object oldValue)
        {
            if (ValueChanged != null)
                ValueChanged(property, oldValue);
            if (AssociatedGrid != null)
                AssociatedGrid.Refresh();
        }

        #region ICustomTypeDescriptor
        public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
        public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }
        public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
        public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
        public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
        public PropertyDescriptor GetDefaultProperty() { return null; }
        public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
        public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
        public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }
        public object GetPropertyOwner(PropertyDescriptor pd) { return this; }
        public PropertyDescriptorCollection GetProperties() { return GetProperties(null); }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptor[] descriptors = new PropertyDescriptor[Count];
            for (int i = 0; i < Count; i++)
                descriptors[i] = new CustomPropertyDescriptor(this[i]);
            return new PropertyDescriptorCollection(descriptors);
        }
        #endregion
    }

    /// <summary>
    /// One row of a CustomClass.
    /// </summary>
    public class CustomProperty
    {
        public string Name;
        public string Category;
        public string Description;
        public bool ReadOnly;
        public Type Type;
        public object Value;
        /// <summary>
        /// Whatever the filler needs to write the value back, such as the engine attribute's name.
        /// </summary>
        public object Tag;
        internal CustomClass Owner;

        public CustomProperty(string name, object value, Type type, string category)
        {
            Name = name;
            Value = value;
            Type = type;
            Category = category;
        }
    }

    /// <summary>
    /// Reads and writes its own CustomProperty whatever component the caller passes, since
    /// TabbedPropertyGrid and DragDropPropertyGrid pass the grid item or a name there.
    /// </summary>
    public class CustomPropertyDescriptor : PropertyDescriptor
    {
        private CustomProperty property;

        public CustomPropertyDescriptor(CustomProperty property)
            : base(property.Name, AttributesOf(property))
        {
            this.property = property;
        }

        private static Attribute[] AttributesOf(CustomProperty property)
        {
            if (property.Type == typeof(bool))
                return new Attribute[] { new CategoryAttribute(property.Category ?? "Misc"), new DescriptionAttribute(property.Description ?? ""), new EditorAttribute(typeof(BoolTypeEditor), typeof(UITypeEditor)) };
            return new Attribute[] { new CategoryAttribute(property.Category ?? "Misc"), new DescriptionAttribute(property.Description ?? "") };
        }

        public CustomProperty Property { get { return property; } }
        public override Type ComponentType { get { return typeof(CustomClass); } }
        public override bool IsReadOnly { get { return property.ReadOnly; } }
        public override Type PropertyType { get { return property.Type; } }
        public override bool CanResetValue(object component) { return false; }
        public override void ResetValue(object component) { }
        public override bool ShouldSerializeValue(object component) { return false; }

        public override object GetValue(object component)
        {
            // An enumeration row hands out a copy, since TabbedPropertyGrid steps the value it
            // reads before it writes the new text back.
            EnumLiteral literal = property.Value as EnumLiteral;
            if (literal != null)
                return new EnumLiteral(literal.Literals, literal.ToString());
            return property.Value;
        }

        public override void SetValue(object component, object value)
        {
            object oldValue = property.Value;
            EnumLiteral literal = oldValue as EnumLiteral;
            // An enumeration row takes the chosen literal's text.
            if (literal != null && value is string)
                value = new EnumLiteral(literal.Literals, (string)value);
            property.Value = value;
            if (property.Owner != null)
                property.Owner.OnValueChanged(property, oldValue);
        }
    }
}
