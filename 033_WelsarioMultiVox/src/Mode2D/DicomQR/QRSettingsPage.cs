namespace Welsario.MultiVox.Mode2D.DicomQR
{
	using System;
	using System.ComponentModel;
	using System.Linq;
	using System.Windows.Forms;
	using Welsario.Framework;
	using Welsario.Windows.Forms;

	/// <summary>
	/// Settings page for DICOM query/retrieve: the calling AE title, the C-MOVE port and the list
	/// of sources. Edits are made on copies and reach QRSettings only on commit.
	/// </summary>
	public class QRSettingsPage : UserControl, IRollbackableParamsPageControl
	{
		private readonly TextBox textBox_CallingAETitle = new TextBox();
		private readonly NumericUpDown numericUpDown_MovePort = new NumericUpDown();
		private readonly CheckBox checkBox_BackgroundLoading = new CheckBox();
		private readonly DataGridView dataGridView_Sources = new DataGridView();
		private BindingList<QRSettings.QRSourceItem> sources;

		public QRSettingsPage()
		{
			var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
			numericUpDown_MovePort.Maximum = 65535;
			checkBox_BackgroundLoading.Text = "Background loading";
			checkBox_BackgroundLoading.AutoSize = true;
			// Mono's DataGridView fails on its own new row over a bound list (OnUserAddedRow), so a
			// source is added with this button; a selected row is deleted with the Delete key.
			var button_AddSource = new Button { Text = "Add source", AutoSize = true };
			button_AddSource.Click += (s, e) => sources.AddNew();
			dataGridView_Sources.AllowUserToAddRows = false;
			top.Controls.AddRange(new Control[]
			{
				new Label { Text = "AE Title", AutoSize = true }, textBox_CallingAETitle,
				new Label { Text = "Port", AutoSize = true }, numericUpDown_MovePort, checkBox_BackgroundLoading, button_AddSource
			});
			dataGridView_Sources.Dock = DockStyle.Fill;
			Controls.Add(dataGridView_Sources);
			Controls.Add(top);
			RollbackChanges();
		}

		public string DisplayName
		{
			get { return Properties.Resources.String_DICOMQR; }
		}

		public void CommitChanges()
		{
			var settings = SerializableSettings<QRSettings>.Instance;
			settings.CallingAETitle = textBox_CallingAETitle.Text;
			settings.QRCMovePort = (int)numericUpDown_MovePort.Value;
			settings.BackgroundLoading = checkBox_BackgroundLoading.Checked;
			// The whole array is replaced so that ItemsChanged reaches the listeners.
			settings.Items = sources.Select(s => (QRSettings.QRSourceItem)s.Clone()).ToArray();
			settings.Save();
		}

		public void RollbackChanges()
		{
			var settings = SerializableSettings<QRSettings>.Instance;
			textBox_CallingAETitle.Text = settings.CallingAETitle;
			numericUpDown_MovePort.Value = settings.QRCMovePort;
			checkBox_BackgroundLoading.Checked = settings.BackgroundLoading;
			sources = new BindingList<QRSettings.QRSourceItem>(
				settings.Items.Select(s => (QRSettings.QRSourceItem)s.Clone()).ToList());
			sources.AllowNew = true;
			dataGridView_Sources.DataSource = sources;
		}
	}
}
