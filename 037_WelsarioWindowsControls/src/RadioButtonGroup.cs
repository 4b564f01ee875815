/*
 * Treats the radio buttons directly inside one container control as an indexed group. Assigning
 * Panel collects those buttons, orders them by TabIndex and subscribes to each one's
 * CheckedChanged. SelectedIndex maps the checked state to and from a position in that list. Change
 * notifications are filtered so that moving the check from one button to another raises
 * SelectedIndexChanged for the newly checked button, not the one losing its check. The list is
 * built only at the moment Panel is assigned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Welsario.Windows.Controls
{
	[DefaultEvent("SelectedIndexChanged"),
	DefaultProperty("SelectedIndex"),
	ToolboxBitmap(typeof(RadioButtonGroup), "ToolboxBitmaps.RadioButtonGroup.bmp")]
	public class RadioButtonGroup : Component
	{
		public RadioButtonGroup()
		{
			InitializeComponent();
		}

		public RadioButtonGroup(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add (this);
			InitializeComponent();
		}

        private Control m_Panel = null;
		private List<RadioButton> m_RadioButtons = null;

        [DefaultValue(null),
		Description("The control which contains the managed radio-buttons."),
		Category("Behavior")]
        public Control Panel
        {
            get
            {
                return m_Panel;
            }
            set
            {
                m_Panel = value;

                // A fresh list is built on every assignment. Only direct children of the panel are
                // scanned, so radio buttons inside nested containers are not included.
                m_RadioButtons = new List<RadioButton>();
                if (m_Panel != null)
                {
                    foreach (Control control in m_Panel.Controls)
                    {
                        RadioButton radio_button = control as RadioButton;
                        if (radio_button != null)
                        {
							m_RadioButtons.Add (radio_button);
                        }
                    }
                }

                //radio buttons are listed in order of tab index
                m_RadioButtons.Sort(
                    delegate(RadioButton b1, RadioButton b2)
                    {
                        // The index used by SelectedIndex is the position in TabIndex order, not
                        // the order in Controls. List.Sort is not stable, so buttons that share a
                        // TabIndex come out in an unspecified order.
                        return b1.TabIndex.CompareTo(b2.TabIndex);
                    }
                );

				m_RadioButtons.ForEach(
					delegate(RadioButton button)
					{
						button.CheckedChanged += new EventHandler(button_CheckedChanged);
					}
				);
            }
        }

		[Browsable(false),
		ReadOnly(true)]
		public List<RadioButton> RadioButtons
		{
			get
			{
				return m_RadioButtons;
			}
		}

        [DefaultValue(-1),
		Browsable(false)]
        public int SelectedIndex
        {
            get 
            {
				// Before Panel has ever been assigned there is no list, so the getter reports -1
				// and the setter does nothing.
				if(m_RadioButtons == null)
				{
					return -1;
				}
				else
				{
					// Returns the first checked button's position, or -1 when none is checked.
					return m_RadioButtons.FindIndex(
						delegate(RadioButton button)
						{
							return button.Checked;
						}
					);
				} 
			}
            set 
            {
				if(m_RadioButtons == null)
				{
					return;
				}
                if (value >= 0)
                {
                    // An index past the end makes the List indexer throw
                    // ArgumentOutOfRangeException.
                    m_RadioButtons[value].Checked = true;
                }
                else
                {
                    // Any negative value clears the whole group rather than being rejected.
                    m_RadioButtons.ForEach(
						delegate(RadioButton button)
						{
							button.Checked = false;
						}
					);
                }
            }
        }



		private void button_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton button = (RadioButton)sender;
			// Switching from one button to another raises CheckedChanged on both. The one losing
			// its check is skipped while some button is still checked. When every button is
			// cleared, SelectedIndex is -1 and each unchecking button raises the event.
			if (SelectedIndex >= 0 && !button.Checked)
			{
				// not the checked button, ignore
				return;
			}
			//somebody has changed...
			OnSelectedIndexChanged(e);
		}
		
		#region Events

		/// <summary>Occurs when the value of the SelectedIndex property changes.</summary>
		[Description("Occurs when the value of the SelectedIndex property changes."),Category("Behavior")]
		public event System.EventHandler SelectedIndexChanged;

		/// <summary>
		/// Raises the SelectedIndexChanged event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected virtual void OnSelectedIndexChanged( EventArgs e )
		{
			if( SelectedIndexChanged != null )
				SelectedIndexChanged( this, e );
		}
		#endregion Events

		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}


		#endregion
	}

}
