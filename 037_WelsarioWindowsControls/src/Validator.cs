using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welsario.Windows.Controls
{
    /// <summary>
    /// Provides validation facilities for containers.
    /// </summary>
    [ToolboxBitmap(typeof(Validator), "ToolboxBitmaps.Validator.bmp")]
    public class Validator : ErrorProvider
    {
        /// <summary>
        /// Create new validator.
        /// </summary>
        public Validator()
            : base()
        { 
        }
        /// <summary>
        /// Create a new validator and initialize it for the specified container.
        /// </summary>
        /// <param name="parentControl">Container to validate.</param>
        public Validator(ContainerControl parentControl)
            : base(parentControl)
        {
        }

        /// <summary>
        /// Starts the designer's initialization (ErrorProvider implements it explicitly).
        /// </summary>
        public void BeginInit()
        {
            ((ISupportInitialize)this).BeginInit();
        }

        /// <summary>
        /// Ends the designer's initialization.
        /// </summary>
        public void EndInit()
        {
            ((ISupportInitialize)this).EndInit();
        }

        #region Configuration
        /// <summary>
        /// Gets or sets a value indicating whether the validator should skip disabled controls.
        /// </summary>
        /// <value><b>true</b> if the control should be ignored while disabled; otherwise <b>false</b>. Default is <b>false</b>.</value>
        [Description("Indicates whether the validator should skip disabled controls.")]
        [DefaultValue(false)]
        [Category("Behavior")]
        public bool IgnoreDisabled
        {
            get { return m_IgnoreDisabled; }
            set { m_IgnoreDisabled = value; }
        }
        private bool m_IgnoreDisabled;
        #endregion

        #region Handling
        /// <summary>
        /// Gets the error message string for the specified control.
        /// </summary>
        /// <param name="control">The control for which to display the error .</param>
        /// <returns>The error message string for the control.</returns>
        [Description("The error description for a control.")]
        [DefaultValue(null)]
        [Category("Appearance")]
        public string GetError(Control control)
        {
            // Returns the stored message even while no icon is shown, so ValidateControl can
            // display it again.
            return (m_Errors.ContainsKey(control) ? m_Errors[control] : null);
        }
        /// <summary>
        /// Sets the error message for the specified control.
        /// </summary>
        /// <param name="control">The control for which to display the error .</param>
        /// <param name="value">The text associated with the control.</param>
        /// <remarks>
        /// GotFocus, Validated and EnabledChanged events of specified control are handled in
        /// order to remove validation marks in approptiate cases.
        /// </remarks>
        public void SetError(Control control, string value)
        {
            // A non-empty message registers the control. A null or empty message unregisters it.
            if (value != null && value.Length > 0)
            {
                // Handlers are attached only on the first registration, so repeated SetError calls
                // do not stack subscriptions.
                if (!m_Errors.ContainsKey(control))
                {
                    control.GotFocus += new EventHandler(control_GotFocus);
                    control.Validated += new EventHandler(control_Validated);
                    control.EnabledChanged += new EventHandler(control_EnabledChanged);
                    // The stored message is kept apart from the displayed icon, which
                    // base.SetError controls.
                    m_Errors.Add(control, null);
                }
                m_Errors[control] = value;
            }
            else
            {
                if (m_Errors.ContainsKey(control))
                {
                    // Removal works with new delegate instances because delegate equality compares
                    // target and method.
                    control.GotFocus -= new EventHandler(control_GotFocus);
                    control.Validated -= new EventHandler(control_Validated);
                    control.EnabledChanged -= new EventHandler(control_EnabledChanged);
                    m_Errors.Remove(control);
                    base.SetError(control, null);
                }
            }
        }
        private Dictionary<Control, string> m_Errors = new Dictionary<Control, string>();
        /// <summary>
        /// Resets all validation marks in <see cref="ContainerControl"/>.
        /// </summary>
        public void ClearErrors()
        {
            ClearErrors(ContainerControl);
        }
        /// <summary>
        /// Resets all validation marks in specified container control.
        /// </summary>
        /// <param name="owner">The container to reset marks in.</param>
        public void ClearErrors(Control owner)
        {
            // Only the displayed icons are cleared. Stored messages and registrations remain.
            foreach (Control c in owner.Controls)
            {
                base.SetError(c, null);
                ClearErrors(c);
            }
        }
        /// <summary>
        /// Validates all controls of <see cref="ContainerControl"/> displaying and returning results.
        /// </summary>
        /// <returns><b>true</b> if all controls passed validation; </b>false</b> otherwise.</returns>
        public bool ValidateControls()
        {
            return ValidateControls(ContainerControl);
        }
        /// <summary>
        /// Recursively validates all controls of the specified container displaying and returning results.
        /// </summary>
        /// <param name="owner">The control to validate within.</param>
        /// <returns><b>true</b> if all controls passed validation; </b>false</b> otherwise.</returns>
        public bool ValidateControls(Control owner)
        {
            bool result = true;
            foreach (Control c in owner.Controls)
            {
                if (m_Errors.ContainsKey(c))
                    result = (ValidateControl(c) ? result : false);
                // Recursion runs for every child, registered or not, to reach nested containers.
                result = (ValidateControls(c) ? result : false);
            }
            return result;
        }
        /// <summary>
        /// Validates just the one control displaying and returning results.
        /// </summary>
        /// <param name="control">The control to validate.</param>
        /// <returns><b>true</b> if the control passed validation; </b>false</b> otherwise.</returns>
        /// <remarks>
        /// If there is no corresponding information in the validator validation passes.
        /// This method triggers the <see cref="Validating"/> event.
        /// </remarks>
        public bool ValidateControl(Control control)
        {
            // With IgnoreDisabled set, disabled controls always pass and their icon is left
            // untouched.
            if (m_IgnoreDisabled && control.Enabled == false)
                return true;
            // Valid starts true. Handlers of Validating, or a subclass override, can set it to
            // false.
            ValidatingEventArgs ve = new ValidatingEventArgs(control, true);
            OnValidating(ve);
            // Shows the stored message on failure and clears the icon on success.
            base.SetError(control, ve.Valid ? null : GetError(control));
            return ve.Valid;
        }
        /// <summary>
        /// The icon is hidden while the user edits. It returns after Validated re-checks the
        /// control.
        /// </summary>
        private void control_GotFocus(object sender, EventArgs e)
        {
            Control source = (Control)sender;
            base.SetError(source, null);
        }
        private void control_Validated(object sender, EventArgs e)
        {
            Control source = (Control)sender;
            ValidateControl(source);
        }
        private void control_EnabledChanged(object sender, EventArgs e)
        {
            // With IgnoreDisabled set, a disabled control loses its icon. Re-enabling does not
            // show it again until the next validation.
            if (m_IgnoreDisabled)
            {
                Control source = (Control)sender;
                if (source.Enabled == false)
                    base.SetError(source, null);
            }
        }
        #endregion

        #region Validating occurrence
        /// <summary>
        /// Customizes the way individual controls are validating.
        /// </summary>
        /// <remarks>
        /// This event can be triggered by <see cref="ValidateControls()"/> and <see cref="ValidateControl"/>.
        /// </remarks>
        [Description("Occurs when a control is validated.")]
        [Category("Focus")]
        public event EventHandler<ValidatingEventArgs> Validating;
        /// <summary>
        /// Invokes the <see cref="Validating"/> event.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnValidating(ValidatingEventArgs e)
        {
            if (Validating != null)
                Validating(this, e);
        }

        #region ValidatingEventArgs
        /// <summary>
        /// Represents the <see cref="Validator.Validating"/> event arguments.
        /// </summary>
        public class ValidatingEventArgs : EventArgs
        {
            public readonly Control Control;
            public bool Valid;
            public ValidatingEventArgs(Control control, bool valid)
            {
                Control = control;
                Valid = valid;
            }
        }
        #endregion
        #endregion

        #region Auto functions
        /// <summary>
        /// Finds Validator instances held in the control's non-public instance fields, such as
        /// designer-generated form fields.
        /// </summary>
        private static IEnumerable<Validator> GetValidators(Control control)
        {
            foreach (System.Reflection.FieldInfo fi in control.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.GetField))
            {
                object o = fi.GetValue(control);
                if (o is Validator)
                    yield return (Validator)o;
            }
        }
        public static void ClearErrorsAll(Control control)
        {
            foreach (Validator v in GetValidators(control))
            {
                v.ClearErrors();
            }
        }
        /// <summary>
        /// Stops at the first Validator that fails, so later validators neither run nor show their
        /// icons.
        /// </summary>
        public static bool Validate(Control control)
        {
            foreach (System.Reflection.FieldInfo fi in control.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.GetField))
            {
                object o = fi.GetValue(control);
                if (o is Validator && ((Validator)o).ValidateControls() == false)
                    return false;
            }
            return true;
        }
        #endregion
    }
}
