using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Welsario.Windows.Controls
{
    /// <summary>
    /// Extends the <see cref="Validator"/> providing regular expression validations facilities.
    /// </summary>
    /// <remarks>
    /// The data entered in the validated textbox is examined with <see cref="Regex.IsMatch(string)"/>
    /// method in order to determine it's validity. See .NET Framework informatin for regular expressions detail.
    /// </remarks>
    [ProvideProperty("ValidationExpression", typeof(Control))]
    public class RegularExpressionValidator : Validator
    {
        /// <summary>
        /// Create new RegularExpressionValidator.
        /// </summary>
        public RegularExpressionValidator()
            : base()
        {
        }
        /// <summary>
        /// Create regular expression validator and initialize it for specified container.
        /// </summary>
        /// <param name="parentControl">Container to be controlled by validator.</param>
        public RegularExpressionValidator(ContainerControl parentControl)
            : base (parentControl)
        {
        }

        #region Configuration
        /// <summary>
        /// Gets the validation expression for the validated control.
        /// </summary>
        /// <param name="control">The validated control.</param>
        /// <returns>The <see cref="Regex"/> regular expression text.</returns>
        /// <remarks>
        /// See .NET Framework information for detail regular expressions description.
        /// </remarks>
        [Description("Regular expression to determine validity.")]
        [Category("Behavior")]
        [DefaultValue(null)]
        public virtual string GetValidationExpression(Control control)
        {
            // Stored patterns are wrapped as "^(?:" + value + ")$". Trimming four characters from the
            // start and two from the end returns the text the caller set. For example, a stored
            // "^(?:\d+)$" comes back as "\d+".
            if (m_ValidationExpressions.ContainsKey(control))
            {
                string s = m_ValidationExpressions[control].ToString();
                return s.Substring(4, s.Length-6);
            }
            return null;
        }
        /// <summary>
        /// Sets the validation expression for the specified control.
        /// </summary>
        /// <param name="control">The validated control to set expression for.</param>
        /// <param name="value">The <see cref="Regex"/> regular expression text to use as expression.</param>
        /// <remarks>
        /// See .NET Framework information for detail regular expressions description.
        /// </remarks>
        public virtual void SetValidationExpression(Control control, string value)
        {
            // A null or empty pattern removes the control's expression.
            if (value != null && value.Length > 0)
            {
                if (!m_ValidationExpressions.ContainsKey(control))
                    m_ValidationExpressions.Add(control, null);
                // Anchoring makes the whole text match rather than a substring. An alternation
                // such as "a|b" binds to both anchors, because a group wraps the
                // pattern. An invalid pattern throws here.
                m_ValidationExpressions[control] = new Regex("^(?:" + value + ")$");  // doomed to be better text correspondence
            }
            else
            {
                if (m_ValidationExpressions.ContainsKey(control))
                    m_ValidationExpressions.Remove(control);
            }
        }
        /// <summary>
        /// Storage of expressions specified for validated controls.
        /// </summary>
        private readonly Dictionary<Control, Regex> m_ValidationExpressions = new Dictionary<Control, Regex>();
        #endregion

        #region Handling
        protected override void OnValidating(ValidatingEventArgs e)
        {
            // The regex result replaces Valid before base raises Validating, so Validating
            // handlers see it and may override it.
            if (m_ValidationExpressions.ContainsKey(e.Control))
                e.Valid = m_ValidationExpressions[e.Control].IsMatch(e.Control.Text);
            base.OnValidating(e);
        }
        #endregion
    }
}
