/*
 * Wraps a tag list with filter inputs and pushes their state into it after a short pause. Each
 * checkbox, radio button or text edit restarts a 300 ms timer, and when it fires, UpdateList
 * copies the input values onto the list and redraws the list from its cache. DataSet and
 * FilterParameters pass through to the list, so the list holds the state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Welsario.Dicom.Lib;
using System.Collections;

namespace Welsario.Dicom.Windows
{
    public partial class DicomDataSetTagControl : UserControl
    {
        public IEnumerable<DicomElement> DataSet
        {
            get { return dicomDataSetTagList.DicomDataSet; } 
            set { dicomDataSetTagList.DicomDataSet = value; } 
        }

        public DicomTagFilterParameters FilterParameters 
        {
            get
            {
                // Built from the list's properties, not from the controls, so it reflects the last
                // applied refresh and not input still waiting for the timer.
                return new DicomTagFilterParameters ()
                {
                    DisplayMode = dicomDataSetTagList.ShowPreferredOnly ? DicoTagFilterDisplayMode.Preferred : DicoTagFilterDisplayMode.All,
                    DisplayPrivateTags = dicomDataSetTagList.ShowPrivateTags,
                    ExpandSequenceTags = dicomDataSetTagList.ExpandSequenceTags,
                    PreferredTags = dicomDataSetTagList.PreferredTags
                };
            }
            set
            {
                // Null is ignored, leaving the current settings unchanged.
                if (value == null)
                    return;
                dicomDataSetTagList.PreferredTags = value.PreferredTags.ToArray();
                // Any control whose value changes here raises userInputChanged, so the list
                // redraws on the next timer tick rather than now.
                rbtn_preferredTags.Checked = (value.DisplayMode == DicoTagFilterDisplayMode.Preferred);
                rbtn_all.Checked = (value.DisplayMode == DicoTagFilterDisplayMode.All);
                chbx_ShowPrivate.Checked = value.DisplayPrivateTags ;
                chbx_ExpandSequenceTags.Checked = value.ExpandSequenceTags;
            }
        }

        public DicomDataSetTagControl()
        {
            InitializeComponent();
        }

        private void userInputChanged(object sender, EventArgs e)
        {
            // Stopping and then starting restarts the countdown, so a burst of keystrokes less
            // than 300 ms apart gives a single refresh after the last one.
            tmr_update.Stop();
            tmr_update.Start();
        }

        private void tmr_update_Tick(object sender, EventArgs e)
        {
            UpdateList();
        }

        private void UpdateList()
        {
            // Stopping here makes each tick one-shot; the timer runs again only after new input.
            tmr_update.Stop();
            dicomDataSetTagList.ShowPrivateTags = chbx_ShowPrivate.Checked;
            dicomDataSetTagList.ExpandSequenceTags = chbx_ExpandSequenceTags.Checked;
            dicomDataSetTagList.TagStartsWith = tbx_tag.Text;
            dicomDataSetTagList.DescriptionStartsWith = tbx_description.Text;
            dicomDataSetTagList.ShowPreferredOnly = rbtn_preferredTags.Checked;
            dicomDataSetTagList.UpdateFromCash();
        }
    }
}
