/*
 * Shows a DICOM data set as rows in a sorted list view, with columns for tag, description and
 * value, and two checkboxes that filter private elements and expand sequences. Assigning DataSet
 * or toggling either checkbox clears the list and rebuilds it. AddDescriptionItems walks the
 * elements and recurses into each sequence item, so nested rows carry a growing "> " prefix in the
 * tag column. Descriptions come from the element's group-length and private flags, or else from
 * the standard dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Welsario.Dicom.Lib;
using Welsario.Windows.Controls;

namespace Welsario.Dicom.Windows
{
	public class DicomDataSetExplorer : UserControl
	{
		private DicomDataSet _dataSet;
		private bool _showPrivateTags;
		private bool _expandSequenceTags;
		
		/// <summary>
		/// The setter rebuilds the list on every assignment; null leaves the list empty.
		/// </summary>
		public DicomDataSet DataSet
		{
			get
			{
				return _dataSet;
			}
			set
			{
				_dataSet = value;
				this.UpdateFromDataSet();
			}
		}

		/// <summary>
		/// Setting this alone does not refresh the rows; the checkbox handler calls
		/// UpdateFromDataSet after setting it.
		/// </summary>
		public bool ShowPrivateTags
		{
			get
			{
				return this._showPrivateTags;
			}
			set
			{
				this._showPrivateTags = value;
			}
		}

		public bool ExpandSequenceTags
		{
			get
			{
				return this._expandSequenceTags;
			}
			set
			{
				this._expandSequenceTags = value;
			}
		}

		public DicomDataSetExplorer() : base()
		{
			// This call is required by the Windows Form Designer.
			this.InitializeComponent();
		}

		/// <summary>
		/// Items are cleared before the null check, so a null data set still wipes the previous
		/// rows.
		/// </summary>
		private void UpdateFromDataSet()
		{
			this.listView.Items.Clear();

			if (_dataSet == null)
				return;

			this.AddDescriptionItems(_dataSet, "");
		}

		/// <summary>
		/// The prefix grows by "&gt; " on each nesting level: a top-level sequence item gets a
		/// "&gt; [0]" header row and "&gt; "-prefixed children, and a sequence inside it yields
		/// "&gt; &gt; [0]".
		/// </summary>
		private void AddDescriptionItems(DicomDataSet dataset, string sequencePrefix)
		{
			foreach (DicomElement element in dataset)
			{
				// hide the 'Private Tags' when 'ShowPrivateTags' is not active
				if (!element.Private || _showPrivateTags)
				{

					string desc = CreateElementDescription(element);

					// Cell order must match the tag, name and value columns added in
					// InitializeComponent.
					string[] cells = new string[3] {sequencePrefix + element.PrintTag(), desc, element.PrintValue()};

					// {0008,0016} 
					// special case for: einfo.Tag = SOPClassUID, show in SOPClass terms
					if (element.Tag == 0x00080016)
					{
						// The value cell is only rewritten when Data is a string; any other type
						// keeps the plain printed value.
						string sopClassUID = element.Data as string;
						if (sopClassUID != null)
							cells[2] = String.Format("{0} ({1})", DicomLib.SOPClassUID.Description(sopClassUID), cells[2]);
					}

					// show the items
					this.AddDescriptionItem(cells);

					// are there 'sub items' within the <SQ> tag:
					if (this._expandSequenceTags)
					{
						if (element.Data != null && element.VR == DicomLib.VR.SQ)
						{
							// The cast assumes an SQ element's Data holds an array of
							// DicomDataSet, one per sequence item.
							DicomDataSet[] sequence = (DicomDataSet[])element.Data;
							
							for (int n = 0; n < sequence.Length; n++)
							{
								// use the first cell to display the number of the item
								this.AddDescriptionItem(String.Format("{0}[{1}]", sequencePrefix + "> ", n), "", "");

								// recurse to add sub items
								this.AddDescriptionItems(sequence[n], sequencePrefix + "> ");

								// add a blank line
								this.AddDescriptionItem("", "", "");
							}
						}
					}
				}
			}
		}

		private SortedListViewItem AddDescriptionItem(params string[] cells)
		{
			SortedListViewItem sli = new SortedListViewItem(cells);
			this.listView.Items.Add(sli);

			return sli;
		}

		/// <summary>
		/// Group length is tested first, so an element flagged both group-length and private reads
		/// "Group Length". Every other private element reads "Private Creator", and a standard tag
		/// missing from the dictionary gets an empty description.
		/// </summary>
		private static string CreateElementDescription(DicomElement element)
		{
			string description = "";

			if (element.GroupLength)
				description = "Group Length";
			else
			{
				if (element.Private)
					description = "Private Creator";
				else
				{
					// locate the standard dictionary item for this element
					DicomTableItem di = DicomLib.StandardItems.FindItem(element.Tag);
					if (di != null)
						description = di.Name;
				}
			}

			return description;
		}

		/// <summary>
		/// The cast assumes the sender is a CheckBox; any other sender gives a null reference when
		/// Checked is read.
		/// </summary>
		private void checkBox_ShowPrivate_CheckedChanged(object sender, System.EventArgs e)
		{
			this.ShowPrivateTags = (sender as CheckBox).Checked;
			this.UpdateFromDataSet();
		}

		private void checkBox_ExpandSequenceTags_CheckedChanged(object sender, System.EventArgs e)
		{
			this.ExpandSequenceTags = (sender as CheckBox).Checked;
			this.UpdateFromDataSet();
		}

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DicomDataSetExplorer));
            this.listView = new Welsario.Windows.Controls.SortedListView();
            this.tag = new System.Windows.Forms.ColumnHeader();
            this.name = new System.Windows.Forms.ColumnHeader();
            this.value = new System.Windows.Forms.ColumnHeader();
            this.checkBox_ShowPrivate = new System.Windows.Forms.CheckBox();
            this.checkBox_ExpandSequenceTags = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.AccessibleDescription = null;
            this.listView.AccessibleName = null;
            resources.ApplyResources(this.listView, "listView");
            this.listView.BackgroundImage = null;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.tag,
            this.name,
            this.value});
            this.listView.Font = null;
            this.listView.FullRowSelect = true;
            this.listView.Name = "listView";
            this.listView.Sorting = System.Windows.Forms.SortOrder.None;
            this.listView.UseCompatibleStateImageBehavior = false;
            // 
            // tag
            // 
            resources.ApplyResources(this.tag, "tag");
            // 
            // name
            // 
            resources.ApplyResources(this.name, "name");
            // 
            // value
            // 
            resources.ApplyResources(this.value, "value");
            // 
            // checkBox_ShowPrivate
            // 
            this.checkBox_ShowPrivate.AccessibleDescription = null;
            this.checkBox_ShowPrivate.AccessibleName = null;
            resources.ApplyResources(this.checkBox_ShowPrivate, "checkBox_ShowPrivate");
            this.checkBox_ShowPrivate.BackgroundImage = null;
            this.checkBox_ShowPrivate.Font = null;
            this.checkBox_ShowPrivate.Name = "checkBox_ShowPrivate";
            this.checkBox_ShowPrivate.UseVisualStyleBackColor = true;
            this.checkBox_ShowPrivate.CheckedChanged += new System.EventHandler(this.checkBox_ShowPrivate_CheckedChanged);
            // 
            // checkBox_ExpandSequenceTags
            // 
            this.checkBox_ExpandSequenceTags.AccessibleDescription = null;
            this.checkBox_ExpandSequenceTags.AccessibleName = null;
            resources.ApplyResources(this.checkBox_ExpandSequenceTags, "checkBox_ExpandSequenceTags");
            this.checkBox_ExpandSequenceTags.BackgroundImage = null;
            this.checkBox_ExpandSequenceTags.Font = null;
            this.checkBox_ExpandSequenceTags.Name = "checkBox_ExpandSequenceTags";
            this.checkBox_ExpandSequenceTags.UseVisualStyleBackColor = true;
            this.checkBox_ExpandSequenceTags.CheckedChanged += new System.EventHandler(this.checkBox_ExpandSequenceTags_CheckedChanged);
            // 
            // DicomDataSetExplorer
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.checkBox_ExpandSequenceTags);
            this.Controls.Add(this.checkBox_ShowPrivate);
            this.Controls.Add(this.listView);
            this.Font = null;
            this.Name = "DicomDataSetExplorer";
            this.ResumeLayout(false);
            this.PerformLayout();
		}

        #endregion

        private System.ComponentModel.IContainer components;
        private Welsario.Windows.Controls.SortedListView listView;
        private System.Windows.Forms.ColumnHeader name;
        private System.Windows.Forms.ColumnHeader value;
        private System.Windows.Forms.ColumnHeader tag;
        private System.Windows.Forms.CheckBox checkBox_ShowPrivate;
        private System.Windows.Forms.CheckBox checkBox_ExpandSequenceTags;
    }
}
