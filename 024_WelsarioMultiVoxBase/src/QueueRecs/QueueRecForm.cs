/*
 * Lets the user pick one exam from a room's queue for a given day, by choosing a modality, then a
 * department, then a room. Each list is fetched from RisInstance on a ThreadPool thread and filled
 * on the main context through MultiVoxInstance.MainContext.Post, with the form disabled meanwhile.
 * The saved QueueRecsSettings bring back the last modality, department and room, and selecting one
 * starts loading the next list down. A room choice, a date change or Refresh reloads the grid, and
 * a query Guid drops stale results. OK takes the Exam from the chosen row and closes with
 * DialogResult.OK.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using System.Threading;

using Welsario.MultiVox.Info;
using Welsario.Framework;

namespace Welsario.MultiVox.Base.QueueRecs
{
	public partial class QueueRecForm : Form
	{
		
		/// <summary>
		/// Stays null until button_Ok_Click sets it from the selected row.
		/// </summary>
		public Exam Exam { get { return exam; } }
		
		/// <summary>
		/// Static, so a date chosen in one instance of the form is restored by the next one.
		/// </summary>
		static DateTime? lastDateTime;
		
		public QueueRecForm()
		{
			InitializeComponent();
			
			// initializing last values
			if(lastDateTime.HasValue)
				dateTimePicker.Value = lastDateTime.Value;
			
			// The designer columns bind by DataPropertyName; turning auto-generation off keeps the
			// row's Exam property from getting a column of its own.
			dataGridView_Exams.AutoGenerateColumns = false;
			
			Load += QueueRecForm_Load;
			
			// SelectionChanged turns this on once the grid has a selection.
			button_Ok.Enabled = false;
		}
			
		
		
		void QueueRecForm_Load(object sender, EventArgs e)
		{
			UpdateModalityItems();
		}
		
		
		void UpdateModalityItems()
		{
			// Re-enabled only by the Post from _LoadModalityItems or by _PostLoadError.
			Enabled = false;
			
			
			ThreadPool.QueueUserWorkItem(
				a =>
				{
					_LoadModalityItems();
				});
			
		}
		
		// A failed server call on the pool thread enables the form again and shows the error.
		void _PostLoadError(Exception ex)
		{
			MultiVoxInstance.MainContext.Post(
				(w) =>
				{
					Enabled = true;
					MessageBox.Show(this, ex.Message);
				}, null);
		}
		
		/// <summary>
		/// Runs on a pool thread, so it makes only the RIS call here and touches controls only
		/// inside the posted delegate.
		/// </summary>
		void _LoadModalityItems()
		{
			Modality[] modalities;
			try
			{
				modalities = RisInstance.Ris.Modalities;
			}
			catch(Exception ex)
			{
				_PostLoadError(ex);
				return;
			}

			MultiVoxInstance.MainContext.Post(
				(w) =>
				{
					// Clearing every lower level drops choices made under an earlier load.
					comboBox_Modality.Items.Clear();
					comboBox_Departments.Items.Clear();
					comboBox_Rooms.Items.Clear();
					
					dataGridView_Exams.DataSource = null;
					
					Enabled = true;
			
					foreach(Modality c in modalities)
					{
						comboBox_Modality.Items.Add(c.CodeName);
						
						// Setting SelectedItem raises comboBox_Modality_SelectedValueChanged,
						// which starts the department load.
						if(c.CodeName == SerializableSettings<QueueRecsSettings>.Instance.LastModality)
							comboBox_Modality.SelectedItem = c.CodeName;
					}
					
					SelectComboIndex(comboBox_Modality);
				}, null);
		}

		/// <summary>
		/// Falls back to the first item when nothing saved matched, and leaves an empty list with
		/// no selection.
		/// </summary>
		void SelectComboIndex(ComboBox combo)
		{
			if(combo.SelectedItem == null && combo.Items.Count > 0)
				combo.SelectedIndex = 0;
		}
		
		
		void comboBox_Modality_SelectedValueChanged(object sender, EventArgs e)
		{
			Enabled = false;
			
			string modality = (string)comboBox_Modality.SelectedItem;
			
			if(!string.IsNullOrEmpty(modality))
			{
				// Saved before the load starts, so the choice is kept even if the load fails.
				SerializableSettings<QueueRecsSettings>.Instance.LastModality = modality;
				SerializableSettings<QueueRecsSettings>.Instance.Save();
				
				ThreadPool.QueueUserWorkItem(
					a =>
					{
						_LoadDepartments(modality);
					});
			}
		}
		
		void _LoadDepartments(string modality)
		{
			Department[] departments;
			try
			{
				departments = RisInstance.ExtendedRis.GetDepartmentsForModality(modality);
			}
			catch(Exception ex)
			{
				_PostLoadError(ex);
				return;
			}
			
			MultiVoxInstance.MainContext.Post(
				(w) =>
				{
					comboBox_Departments.Items.Clear();
					comboBox_Rooms.Items.Clear();
					
					dataGridView_Exams.DataSource = null;
					Enabled = true;
					
					foreach(Department c in departments)
					{
						// Department objects themselves are stored; the designer's DisplayMember
						// "Name" shows them, and the saved name picks the match.
						comboBox_Departments.Items.Add(c);
						
						if(c.Name == SerializableSettings<QueueRecsSettings>.Instance.LastDepartmentName)
							comboBox_Departments.SelectedItem = c;
					}
					
					SelectComboIndex(comboBox_Departments);
				}, null);
		}
		
		void comboBox_Departments_SelectedValueChanged(object sender, EventArgs e)
		{
			Enabled = false;
			
			// Read on the UI thread, so the worker gets the modality that matches this department
			// choice.
			string modality = (string)comboBox_Modality.SelectedItem;
			Department department = (Department)comboBox_Departments.SelectedItem;
			
			if(department != null)
			{
				SerializableSettings<QueueRecsSettings>.Instance.LastDepartmentName = department.Name;
				SerializableSettings<QueueRecsSettings>.Instance.Save();
				
				ThreadPool.QueueUserWorkItem(
					a =>
					{
						_LoadRooms(modality, department.CodeName);
					});
			}
		}
		
		void _LoadRooms(string modality, string department)
		{
			Room[] rooms;
			try
			{
				rooms = RisInstance.ExtendedRis.GetRoomsForDepartment(department);
			}
			catch(Exception ex)
			{
				_PostLoadError(ex);
				return;
			}
			
			// A department's rooms can belong to several modalities; only rooms whose Modality
			// equals the chosen string are listed.
			rooms = rooms.Where(w => w.Modality == modality).ToArray();

			MultiVoxInstance.MainContext.Post(
				(w) =>
				{
					comboBox_Rooms.Items.Clear();
					dataGridView_Exams.DataSource = null;
					Enabled = true;
					
					foreach(Room c in rooms)
					{
						comboBox_Rooms.Items.Add(c.Name);
						
						if(c.Name == SerializableSettings<QueueRecsSettings>.Instance.LastRoomNumber)
							comboBox_Rooms.SelectedItem = c.Name;
					}
					
					SelectComboIndex(comboBox_Rooms);
				}, null);
		}
		
		void comboBox_Rooms_SelectedValueChanged(object sender, EventArgs e)
		{
			string room = (string)comboBox_Rooms.SelectedItem;
			
			if(!string.IsNullOrEmpty(room))
			{
				UpdateTable();
				
				// Only a non-empty room is remembered; an empty one reloads nothing.
				SerializableSettings<QueueRecsSettings>.Instance.LastRoomNumber = room;
				SerializableSettings<QueueRecsSettings>.Instance.Save();
			}
		}
		
		void dateTimePicker_ValueChanged(object sender, EventArgs e)
		{
			lastDateTime = dateTimePicker.Value;
			
			UpdateTable();
		}
		
		void UpdateTable()
		{
			dataGridView_Exams.DataSource = null;
			
			string room = (string)comboBox_Rooms.SelectedItem;
			
			Department department = (Department)comboBox_Departments.SelectedItem;
			
			DateTime dateTime = dateTimePicker.Value;
			
			if(!string.IsNullOrEmpty(room))
			{
				// A fresh Guid marks this as the latest request, so loads queued before it find a
				// mismatch and do nothing.
				_queryID = Guid.NewGuid();
				
				dataGridView_Exams.Enabled = false;
				dataGridView_Exams.Cursor = Cursors.WaitCursor;
				
				ThreadPool.QueueUserWorkItem( state => _LoadTable(department, room, dateTime, (Guid)state), _queryID);
			}
		}
		
		Guid _queryID = Guid.Empty;
		
		void _LoadTable(Department department, string room, DateTime dateTime, Guid queryID)
		{
			// Locking on typeof(RisInstance) runs table queries one at a time, and the Guid is
			// checked inside the lock to skip a query already superseded while it waited.
			lock(typeof(RisInstance))
			{
				if(_queryID != queryID)
					return;
			
				QueueRecInfo[] items;
				try
				{
					items = RisInstance.ExtendedRis.GetQueueRecsWithExams(department.CodeName, room, dateTime);
				}
				catch(Exception ex)
				{
					MultiVoxInstance.MainContext.Post(
						(w) =>
						{
							// Checked again on the main thread, because a newer request may have
							// started during the call.
							if(_queryID != queryID)
								return;
							dataGridView_Exams.Enabled = true;
							dataGridView_Exams.Cursor = Cursors.Default;
							MessageBox.Show(this, ex.Message);
						}, null);
					return;
				}

				MultiVoxInstance.MainContext.Post(
					(w) =>
					{
						if(_queryID != queryID)
							return;
						
						dataGridView_Exams.Enabled = true;
						dataGridView_Exams.Cursor = Cursors.Default;
						
						// OrderBy is a stable sort, so the last call sets the main key: rows go by
						// DateTime, ties by StudyName, then by PatientShortName.
						var rows = items
							.OrderBy(z => z.PatientShortName)
							.OrderBy(z => z.StudyName)
							.OrderBy(z => z.DateTime)
							.Select(
								q => new 
									{
										DateTimeString = q.DateTime.ToString("HH:mm"),
										StudyName = q.StudyName,
										Status = q.Status,
										PatientName = q.PatientShortName, 
										CardCode = q.Exam.CurrentCard,
										Exam = q.Exam
									});
						
						// The anonymous property names match the designer's DataPropertyName
						// values; Exam has no column but travels with the row.
						dataGridView_Exams.DataSource = rows.ToArray();
					}, null);
			}
		}
		
		void dataGridView_Exams_SelectionChanged(object sender, EventArgs e)
		{
			// With FullRowSelect, any selected cell means a whole row is selected.
			button_Ok.Enabled = dataGridView_Exams.SelectedCells.Count > 0;
		}
		
		Exam exam;
		
		void button_Ok_Click(object sender, EventArgs e)
		{
			// Needs a selected row, which the Enabled state of button_Ok ensures.
			var row = dataGridView_Exams.SelectedRows[0].DataBoundItem;
			
			// The row is an anonymous type, so Exam is read by reflection.
			exam = (Exam)row.GetType().GetProperty("Exam").GetValue(row, null);
			
			// Setting DialogResult closes the form when it was shown modally.
			DialogResult = DialogResult.OK;
		}
		
		void dataGridView_Exams_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// A header double-click gives RowIndex -1, which this check skips.
			if(e.RowIndex >= 0 && e.RowIndex < dataGridView_Exams.RowCount)
				if(button_Ok.Enabled)
					button_Ok_Click(null, null);
		}

		void button_Refresh_Click(object sender, EventArgs e)	
		{
			// Re-runs the query with the current room and date and makes any pending load stale.
			UpdateTable();
		}
		
	}
}
