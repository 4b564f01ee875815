/*
 * Validates number input in other controls by attaching extra per-control settings (integer only,
 * nullable, maximum, minimum). Each setting is kept in its own dictionary keyed by control, and a
 * control missing from a dictionary gets the default: integer and nullable default to true, and
 * the bounds default to none. OnValidating reads these dictionaries, decides e.Valid, then passes
 * the result to the base validator.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;

namespace Welsario.Windows.Controls
{
  /// <summary>
  /// Валидатор контрола для ввода чисел. 
  /// Расширяет контол свойствами IsInt, Nullable, Maximum, Minimum.
  /// </summary>
  [ProvideProperty("IsInt", typeof(Control))]
  [ProvideProperty("Maximum", typeof(Control))]
  [ProvideProperty("Minimum", typeof(Control))]
  [ProvideProperty("Nullable", typeof(Control))]
  public class NumberValidator : Validator
  {
    #region Properties
    /// <summary>
    /// A control missing from this dictionary counts as nullable.
    /// </summary>
    private Dictionary<Control, bool> m_NullableList = new Dictionary<Control, bool>();
    private Dictionary<Control, bool> m_isIntList = new Dictionary<Control, bool>();
    private Dictionary<Control, double> m_MaxList = new Dictionary<Control, double>();
    private Dictionary<Control, double> m_MinList = new Dictionary<Control, double>();

    /// <summary>
    /// Конструктор без параметров
    /// </summary>
    public NumberValidator()
      : base()
    {
    }

    /// <summary>
    /// Конструктор
    /// </summary>
    public NumberValidator(ContainerControl parentControl)
      : base(parentControl)
    {
    }

    [Category("Behavior")]
    [Description("Type expression to determine validity.")]
    [DefaultValue(null)]
    public virtual bool GetIsInt(Control control)
    {
      // A control with no stored value is validated as an integer.
      return m_isIntList.ContainsKey(control) ? m_isIntList[control] : true;
    }
    public virtual void SetIsInt(Control control, bool value)
    {
      if (!m_isIntList.ContainsKey(control))
        m_isIntList.Add(control, value);
      else
        m_isIntList[control] = value;

    }

    [Category("Behavior")]
    [Description("Maximum to determine validity.")]
    [DefaultValue(null)]
    public virtual string GetMaximum(Control control)
    {
      // Returns null when no maximum is stored; otherwise the stored double is formatted with the
      // current culture.
      return m_MaxList.ContainsKey(control) ? m_MaxList[control].ToString() : null;
    }
    public virtual void SetMaximum(Control control, string value)
    {
      double result;
      // A null or unparsable string removes the stored maximum instead of keeping the old one, so
      // setting "" clears the bound. Parsing here uses the current culture.
      if (value != null&&double.TryParse(value, out result))
      {
        if (!m_MaxList.ContainsKey(control))
          m_MaxList.Add(control, result);
        else
          m_MaxList[control] = result;
      }
      else
        if (m_MaxList.ContainsKey(control))
        m_MaxList.Remove(control);

    }


    [Category("Behavior")]
    [Description("Minimum to determine validity.")]
    [DefaultValue(null)]
    public virtual string GetMinimum(Control control)
    {
      return m_MinList.ContainsKey(control) ? m_MinList[control].ToString() : null;
    }
    public virtual void SetMinimum(Control control, string value)
    {
      double result;
      // A null or unparsable string removes the stored minimum, so the control has no lower bound.
      if (value != null && double.TryParse(value, out result))
      {
        if (!m_MinList.ContainsKey(control))
          m_MinList.Add(control, result);
        else
          m_MinList[control] = result;
      }
      else
        if (m_MinList.ContainsKey(control))
        m_MinList.Remove(control);
    }


    [Category("Behavior")]
    [Description("Nullable")]
    [DefaultValue(true)]
    public virtual bool GetNullable(Control control)
    {
      return m_NullableList.ContainsKey(control) ? m_NullableList[control] : true;
    }
    public virtual void SetNullable(Control control, bool value)
    {
      if (!m_NullableList.ContainsKey(control))
        m_NullableList.Add(control, value);
      else
        m_NullableList[control] = value;
    }

    #endregion

    protected override void OnValidating(ValidatingEventArgs e)
    {
      // Text that is only whitespace counts as empty and is decided only by the Nullable setting.
      if (e.Control.Text.Trim() != "")
      {
        if (GetIsInt(e.Control))
        {
          int result;
          // Both bounds are inclusive. For example, with a maximum of 10, "10" is valid and "11"
          // is not. Each check runs only if the previous ones passed.
          e.Valid = int.TryParse(e.Control.Text, out result);
          if (e.Valid && m_MaxList.ContainsKey(e.Control))
            e.Valid = m_MaxList[e.Control] >= result;
          if (e.Valid && m_MinList.ContainsKey(e.Control))
            e.Valid = m_MinList[e.Control] <= result;
        }
        else
        {
          double result;
          // Commas become dots and the text is parsed with the invariant culture, so "3,5" and
          // "3.5" both give 3.5.
          string str = e.Control.Text.Replace(',', '.');
          e.Valid = double.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out result);
          if (e.Valid && m_MaxList.ContainsKey(e.Control))
            e.Valid = m_MaxList[e.Control] >= result;
          if (e.Valid && m_MinList.ContainsKey(e.Control))
            e.Valid = m_MinList[e.Control] <= result;
        }
      }
      else
      {
        // Empty text is valid unless Nullable was set to false for this control.
        e.Valid = m_NullableList.ContainsKey(e.Control) ? m_NullableList[e.Control] : true;
      }

      // Runs after e.Valid is set, so the base class gets the final result.
      base.OnValidating(e);
    }
  }
}
