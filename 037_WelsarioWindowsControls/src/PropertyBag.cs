/*
 * Lets a PropertyGrid, or any TypeDescriptor consumer, show properties that are defined at run
 * time as PropertySpec entries rather than as class members. PropertyBag answers descriptor
 * queries by building one PropertySpecDescriptor per spec. A descriptor holds no value: it raises
 * the bag's GetValue or SetValue event with a PropertySpecEventArgs, and whoever handles those
 * events stores and supplies the values. The descriptor collection is rebuilt on every
 * GetProperties call, so specs added to Properties appear at the next query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Welsario.Windows.Controls
{
  /// <summary>
  /// Описание одного свойства в <see cref="PropertyBag"/>
  /// </summary>
  public class PropertySpec
  {
    public PropertySpec(string name, Type type)
      : this(name, type, null, null, null)
    {
    }

    /// <summary>
    /// Only name and type are required. A null category or description adds no attribute, and a
    /// null default means the value can never be reset.
    /// </summary>
    public PropertySpec(string name, Type type, string category, string description, object defaultValue)
    {
      if (name == null)
        throw new ArgumentNullException("name");
      if (type == null)
        throw new ArgumentNullException("type");
      Name = name;
      Type = type;
      Category = category;
      Description = description;
      DefaultValue = defaultValue;
    }

    public string Name { get; set; }
    public Type Type { get; set; }
    public string Category { get; set; }
    public string Description { get; set; }
    public object DefaultValue { get; set; }
    /// <summary>
    /// The constructors do not set these. GetProperties appends them after the category and
    /// description attributes; ReadOnlyAttribute.Yes, for example, makes the descriptor read-only.
    /// </summary>
    public Attribute[] Attributes { get; set; }
  }

  /// <summary>
  /// Аргументы запроса значения свойства
  /// </summary>
  public class PropertySpecEventArgs : EventArgs
  {
    private readonly PropertySpec property;

    public PropertySpecEventArgs(PropertySpec property, object value)
    {
      this.property = property;
      // For a get request Value starts as null and a GetValue handler fills it in; for a set
      // request it carries the new value.
      Value = value;
    }

    public PropertySpec Property
    {
      get { return property; }
    }

    public object Value { get; set; }
  }

  /// <summary>
  /// Набор свойств, описанных во время выполнения (для <see cref="System.Windows.Forms.PropertyGrid"/>);
  /// значения запрашиваются через события <see cref="GetValue"/> и <see cref="SetValue"/>
  /// </summary>
  public class PropertyBag : ICustomTypeDescriptor
  {
    private class PropertySpecDescriptor : PropertyDescriptor
    {
      private readonly PropertyBag bag;
      private readonly PropertySpec item;

      public PropertySpecDescriptor(PropertySpec item, PropertyBag bag, Attribute[] attributes)
        : base(item.Name, attributes)
      {
        this.bag = bag;
        this.item = item;
      }

      public override Type ComponentType { get { return item.GetType(); } }
      /// <summary>
      /// True only when the attributes built by GetProperties include a ReadOnlyAttribute equal to
      /// Yes.
      /// </summary>
      public override bool IsReadOnly { get { return Attributes.Matches(ReadOnlyAttribute.Yes); } }
      public override Type PropertyType { get { return item.Type; } }

      public override bool CanResetValue(object component)
      {
        // Reset is offered only when a default exists and the current value differs from it. With
        // default 5 and current 7 it returns true; with a null default it always returns false.
        return item.DefaultValue != null && !item.DefaultValue.Equals(GetValue(component));
      }

      public override object GetValue(object component)
      {
        // The value comes from the bag's GetValue handlers. If none is attached, e.Value stays
        // null.
        PropertySpecEventArgs e = new PropertySpecEventArgs(item, null);
        bag.OnGetValue(e);
        return e.Value;
      }

      public override void ResetValue(object component)
      {
        SetValue(component, item.DefaultValue);
      }

      public override void SetValue(object component, object value)
      {
        // If no SetValue handler is attached, the new value is dropped.
        bag.OnSetValue(new PropertySpecEventArgs(item, value));
      }

      public override bool ShouldSerializeValue(object component)
      {
        object value = GetValue(component);
        // With a null default, any non-null value is serialized. Otherwise a value is serialized
        // when it differs from the default; with default 5, a value of 5 is not.
        return item.DefaultValue == null ? value != null : !item.DefaultValue.Equals(value);
      }
    }

    /// <summary>
    /// The list order sets the order of the descriptors that GetProperties returns.
    /// </summary>
    private readonly List<PropertySpec> properties = new List<PropertySpec>();

    /// <summary>
    /// Описания свойств
    /// </summary>
    public IList<PropertySpec> Properties
    {
      get { return properties; }
    }

    public string DefaultProperty { get; set; }

    public event PropertySpecEventHandler GetValue;
    public event PropertySpecEventHandler SetValue;

    protected virtual void OnGetValue(PropertySpecEventArgs e)
    {
      if (GetValue != null)
        GetValue(this, e);
    }

    protected virtual void OnSetValue(PropertySpecEventArgs e)
    {
      if (SetValue != null)
        SetValue(this, e);
    }

    #region ICustomTypeDescriptor

    AttributeCollection ICustomTypeDescriptor.GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
    string ICustomTypeDescriptor.GetClassName() { return TypeDescriptor.GetClassName(this, true); }
    string ICustomTypeDescriptor.GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
    TypeConverter ICustomTypeDescriptor.GetConverter() { return TypeDescriptor.GetConverter(this, true); }
    EventDescriptor ICustomTypeDescriptor.GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
    object ICustomTypeDescriptor.GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
    EventDescriptorCollection ICustomTypeDescriptor.GetEvents() { return TypeDescriptor.GetEvents(this, true); }
    EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
    object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd) { return this; }

    PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
    {
      // The first spec whose Name equals DefaultProperty is looked up by name in a freshly built
      // collection. The result is null when no spec matches.
      foreach (PropertySpec spec in properties)
        if (spec.Name == DefaultProperty)
          return ((ICustomTypeDescriptor)this).GetProperties()[spec.Name];
      return null;
    }

    PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
    {
      // An empty filter array; the descriptors come from the overload below.
      return ((ICustomTypeDescriptor)this).GetProperties(new Attribute[0]);
    }

    PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
    {
      List<PropertyDescriptor> list = new List<PropertyDescriptor>();
      foreach (PropertySpec spec in properties)
      {
        // Attributes for a spec with Category "Size" and no description: one CategoryAttribute,
        // followed by any of the spec's own Attributes.
        List<Attribute> attrs = new List<Attribute>();
        if (spec.Category != null)
          attrs.Add(new CategoryAttribute(spec.Category));
        if (spec.Description != null)
          attrs.Add(new DescriptionAttribute(spec.Description));
        if (spec.Attributes != null)
          attrs.AddRange(spec.Attributes);
        list.Add(new PropertySpecDescriptor(spec, this, attrs.ToArray()));
      }
      // A new collection is built on every call, so changes to the spec list are picked up at the
      // next query.
      return new PropertyDescriptorCollection(list.ToArray());
    }

    #endregion
  }
}
