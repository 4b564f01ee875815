/*
 * Collects image series into per-exam groups, lets the user edit patient and study values for each
 * group, checks the chosen DICOM destination and queues the series for sending. AddSeries sends
 * each new series through ProcessGroupsFromSeries, which rebuilds the exam list when a group is
 * created; selecting a list entry sets CurrentGroup, which fills the edit fields, and the change
 * handlers write edits back into that group's OverrideInfo. Choosing a destination or editing the
 * calling AE title starts a background verification thread, and only the most recently started
 * thread may enable Send. Send enqueues every series with the override info of each group that
 * contains it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Threading;

using Ninject;

using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.DicomExport;
using Welsario.MultiVox.Info;
using Welsario.Dicom.Services;

using Properties = Welsario.MultiVox.BaseControllers.Properties;
using Welsario.MultiVox.BaseControllers.DICOMSend.Base;
using Welsario.EntLib.Logging;
using Welsario.Framework.TypeExtensions;
using Welsario.Framework;

namespace Welsario.MultiVox.BaseControllers.DICOMSend
{
	public partial class DICOMSendForm : Form
	{
		public delegate void ShowMultyworkList();

		#region Private fields

		/// <summary>
		/// Every override handler writes through this property, so edits always land in the group
		/// currently selected in the exam list.
		/// </summary>
		OverridePatientExamInfo OverrideInfo
		{
			get
			{
				return currentGroup.OverrideInfo;
			}
		}

		SeriesStudyGroup CurrentGroup
		{
			set
			{
				// Reselecting the same group returns early, so the edit fields are not refilled
				// and pending values are not overwritten.
				if (currentGroup == value)
					return;

				currentGroup = value;
				UpdateFromCurrentGroup();

				UpdateSeriesFramesLabel();
			}
		}

		void UpdateFromCurrentGroup()
		{
			// Date pickers get this shared enabled state first; the checkbox branches below then
			// override it per date.
			textBox_PatientName.Enabled =
				textBox_StudyID.Enabled =
				textBox_PatientID.Enabled =
				textBox_Description.Enabled =
				textBox_AccesNumber.Enabled =
				dateTimePicker_BirthDate.Enabled =
				dateTimePicker_StudyDate.Enabled = currentGroup != null;

			if (currentGroup == null)
				return;

			var overrideInfo = currentGroup.OverrideInfo;

			// The name is stored back into the override, so later reads and the patient-name
			// textbox see the value taken from the series.
			if (overrideInfo.PatientName == null)
				overrideInfo.PatientName = GetPatientNameFromGroup(currentGroup);

			// Setting Text raises the TextChanged handlers, which write the same value back into
			// the group's override info.
			textBox_StudyID.Text = overrideInfo.StudyID;
			textBox_PatientID.Text = overrideInfo.PatientID;
			textBox_PatientName.Text = overrideInfo.PatientName;
			textBox_Description.Text = overrideInfo.Description;
			textBox_AccesNumber.Text = overrideInfo.AccesionNumber;

			// Dates must lie strictly inside the picker range to count as present. If the checkbox
			// was checked before, unchecking it here raises CheckedChanged, which sets the group's
			// BirthDate to null.
			if (overrideInfo.BirthDate.HasValue &&
				(overrideInfo.BirthDate.Value > dateTimePicker_BirthDate.MinDate) &&
				(overrideInfo.BirthDate.Value < dateTimePicker_BirthDate.MaxDate))
			{
				dateTimePicker_BirthDate.Value = overrideInfo.BirthDate.Value;
				dateTimePicker_BirthDate.Enabled = true;
				checkBox_BirthDate.Checked = true;
			}
			else
			{
				checkBox_BirthDate.Checked = false;
				dateTimePicker_BirthDate.Enabled = false;
			}

			if (overrideInfo.StudyDate.HasValue &&
				(overrideInfo.StudyDate.Value > dateTimePicker_StudyDate.MinDate) &&
				(overrideInfo.StudyDate.Value < dateTimePicker_StudyDate.MaxDate))
			{
				dateTimePicker_StudyDate.Value = overrideInfo.StudyDate.Value;
				dateTimePicker_StudyDate.Enabled = true;
				checkBox_StudyDate.Checked = true;
			}
			else
			{
				checkBox_StudyDate.Checked = false;
				dateTimePicker_StudyDate.Enabled = false;
			}
		}

		/// <summary>
		/// Returns the ShortName of the first series that has Information with a named patient,
		/// passed through ToEng. Returns null when no series has one.
		/// </summary>
		string GetPatientNameFromGroup(SeriesStudyGroup currentGroup)
		{
			foreach (var ser in currentGroup.Series)
			{
				var info = ser.InfoEx as Information;

				if (info != null && info.Patient != null &&
					info.Patient.ShortName != null)
				{
					return info.Patient.ShortName.ToEng();
				}
			}

			return null;
		}

		List<DICOMDestination> destinations = new List<DICOMDestination>();
		List<Welsario.Imaging.ImageSeries> series = new List<Welsario.Imaging.ImageSeries>();
		List<SeriesStudyGroup> groups = new List<SeriesStudyGroup>();
		/// <summary>
		/// Shared group for series that have no Information or are not from the database.
		/// ProcessGroupsFromSeries adds it to groups at most once.
		/// </summary>
		SeriesStudyGroup unknownGroup = new SeriesStudyGroup(null, null);

		#endregion Private fields

		#region	Constructor

		public DICOMSendForm()
		{
			// When RIS is not connected, an empty array keeps dbDestinations non-null for the
			// reload in button_Edit_Click.
			if (RisConnector.RisConnected)
			{
				dbDestinations = RisInstance.Ris.DicomDestinations;
			}
			else
			{
				dbDestinations = new DICOMDestination[0];;
			}

			destinations.AddRange(dbDestinations);
			destinations.AddRange(SerializableSettings<LocalDICOMDestinations>.Instance.Destinations);

			InitializeComponent();

			if (!DependencyInjection.MainKernel.GetAll<IWorkListInfoLoader>().Any())
			{
				button_WL.Visible = false;
			}

			// A non-empty stored title raises TextChanged and so CheckForSendEnabled.
			// CurrentDestination is still null at that point, so this only disables Send.
			textBox_CallingAetitle.Text = SerializableSettings<ControllersSettings>.Instance.DICOMSendCallingAETitile;

			// Widening both pickers before any group is shown lets the range checks in
			// UpdateFromCurrentGroup accept the widest span of dates.
			dateTimePicker_BirthDate.MinDate = DateTimePicker.MinimumDateTime;
			dateTimePicker_BirthDate.MaxDate = DateTimePicker.MaximumDateTime;

			dateTimePicker_StudyDate.MinDate = DateTimePicker.MinimumDateTime;
			dateTimePicker_StudyDate.MaxDate = DateTimePicker.MaximumDateTime;
			
			// If the last used destination is found, selecting it raises SelectedIndexChanged, so
			// verification starts while the form is being constructed.
			UpdateDestinationCombo();

			// Clearing verifyThread on disposal makes a running verification fail its
			// current-thread check, so it does not post to disposed controls.
			Disposed += DICOMSendForm_Disposed;
		}

		public void AddSeries(Welsario.Imaging.ImageSeries[] ser)
		{
			// A series that is already present is skipped, so calling AddSeries again with
			// overlapping arrays adds nothing twice.
			foreach (var s in ser)
			{
				if (!series.Contains(s))
				{
					series.Add(s);
					ProcessGroupsFromSeries(s);
				}
			}

			UpdateSeriesFramesLabel();
		}

		/// <summary>
		/// Counts images across all added series, not just the selected group. For example, series
		/// of 10 and 25 images give "35 " followed by the frames text.
		/// </summary>
		private void UpdateSeriesFramesLabel()
		{
			int frames = 0;
			foreach (var s in series)
				frames += s.Count;

			label_FramesToSend.Text = frames.ToString() + " " + Properties.Resources.String_Frames;
		}

		void ProcessGroupsFromSeries(Welsario.Imaging.ImageSeries imageSeries)
		{
			bool groupAdded = false;
			SeriesStudyGroup group = null;

			var info = imageSeries.InfoEx as Information;

			// Series without Information or not from the database go to unknownGroup. Database
			// series are grouped by exam Guid, and a new group is created for the first series of
			// each exam.
			if (info == null || !info.IsFromDB)
			{
				group = unknownGroup;
				if (groups.IndexOf(group) < 0)
				{
					groups.Add(group);
					groupAdded = true;
				}
			}
			else
			{
				group = groups.Find(sg => sg.Exam != null && sg.Exam.Guid == info.Exam.Guid);
				if (group == null)
				{
					group = new SeriesStudyGroup(info.Patient, info.Exam);
					groups.Add(group);
					groupAdded = true;
				}
			}

			group.AddImageSeries(imageSeries);

			if (groupAdded)
			{
				UpdateSeriesStudyCombo();
			}

			// AddImageSeries may have changed override values, so the fields of the selected group
			// are refreshed.
			if (currentGroup != null)
				UpdateFromCurrentGroup();
		}

		void UpdateSeriesStudyCombo()
		{
			// Groups with no exam, such as the unknown group, sort first, and the rest follow in
			// ascending exam time. For example, exams at 09:00 and 08:00 plus Unknown give
			// Unknown, 08:00, 09:00.
			groups.Sort((s1, s2) =>
			{
				if (s1 == null && s2 == null)
					return 0;
				if (s1.Exam == null)
					return -1;
				if (s2.Exam == null)
					return 1;
				return s1.Exam.Time.CompareTo(s2.Exam.Time);
			});

			// The selection is restored after the list is rebuilt. If nothing was selected, the
			// first entry is chosen so that a group is current whenever groups exist.
			SeriesStudyGroup selected = listBox_Exams.SelectedItem as SeriesStudyGroup;

			listBox_Exams.Items.Clear();
			foreach (var g in groups)
				listBox_Exams.Items.Add(g);

			listBox_Exams.SelectedItem = selected;

			if (listBox_Exams.SelectedItem == null && listBox_Exams.Items.Count > 0)
				listBox_Exams.SelectedItem = listBox_Exams.Items[0];
		}

		#region Current destination

		public DICOMDestination CurrentDestination
		{
			get { return currentDestination; }
			// Every assignment, including null, goes through CheckForSendEnabled, so Send stays
			// disabled until the new destination is verified.
			private set
			{
				currentDestination = value;

				CheckForSendEnabled();
			}
		}

		#endregion Current destination

		#endregion	Constructor

		#region	Destinations pool

		void DICOMSendForm_Disposed(object sender, EventArgs e)
		{
			verifyThread = null;
		}

		/// <summary>
		/// Rebuilds the combo and reselects the destination whose Guid matches the saved
		/// LastDestination. With no match, CurrentDestination is set to null, which leaves Send
		/// disabled.
		/// </summary>
		void UpdateDestinationCombo()
		{
			comboBox_Destinations.Items.Clear();

			foreach (var d in destinations)
			{
				comboBox_Destinations.Items.Add(d);
				if (d.Guid == SerializableSettings<LocalDICOMDestinations>.Instance.LastDestination)
					comboBox_Destinations.SelectedItem = d;
			}

			if (comboBox_Destinations.SelectedItem == null)
				CurrentDestination = null;
		}

		#endregion	Destinations combobox

		#region	Buttons

		private void button_Edit_Click(object sender, EventArgs e)
		{
			using (LocalDICOMDestinationsEditor wnd = new LocalDICOMDestinationsEditor())
			{
				if (wnd.ShowDialog(this) == DialogResult.OK)
				{
					// Database destinations come from the array cached in the constructor; only
					// the local list is read again from settings.
					destinations.Clear();
					destinations.AddRange(dbDestinations);
					destinations.AddRange(SerializableSettings<LocalDICOMDestinations>.Instance.Destinations);

					UpdateDestinationCombo();
				}
			}
		}

		private void comboBox_Destinations_SelectedIndexChanged(object sender, EventArgs e)
		{
			CurrentDestination = comboBox_Destinations.SelectedItem as DICOMDestination;
			if (CurrentDestination != null)
			{
				// The selection is saved immediately so that the next DICOMSendForm preselects the
				// same destination.
				SerializableSettings<LocalDICOMDestinations>.Instance.LastDestination = CurrentDestination.Guid;
				SerializableSettings<LocalDICOMDestinations>.Instance.Save();
			}
		}

		/// <summary>
		/// Each call starts a new thread and overwrites verifyThread, so an older verification that
		/// finishes later sees it is no longer current and posts nothing.
		/// </summary>
		void CheckForSendEnabled()
		{
			button_Send.Enabled = false;

			if (CurrentDestination != null)
			{
				toolStripStatusLabel_Status.Text = string.Format("{0}: {1}", Properties.Resources.String_Status,
					Properties.Resources.String_VerifyingDICOMServer);

				verifyThread = 
					new Thread(VerifyThread);

				verifyThread.IsBackground = true;
				verifyThread.SetApartmentState(ApartmentState.STA);

				// The destination is passed as the thread argument, but the calling AE title is
				// read from the field when the thread runs.
				verifyThread.Start(CurrentDestination);
			}
		}

		#endregion	Buttons

		#region	Verification callback

		void VerifyThread(object state)
		{
			bool verified = false;
			DICOMDestination destination = state as DICOMDestination;

			try
			{
				IPAddress serverIpAddress;

				// A non-IP server string is resolved through DNS, and the first returned address
				// is used.
				if (!IPAddress.TryParse(destination.Server, out serverIpAddress))
				{
					IPHostEntry hostEntry = Dns.GetHostEntry(destination.Server);

					if (hostEntry == null)
					{
						throw new InvalidDataException("server host failed + " + destination.Server);
					}

					serverIpAddress = hostEntry.AddressList[0];
				}

				var cfg = new DicomClientBase.Config()
				{
					CalledAETitle = destination.AETitle,
					CallingAETitle = currentCallingAETItle,
					EndPoint = new IPEndPoint(serverIpAddress, destination.Port)
				};

				new VerificationClient(cfg).ExecuteSession();
				verified = true;
			}
			catch (DimseSessionRequredServiceAbsentException ex)
			{
				verified = true;

				Log.Write(ex);
			}
			catch (DimseSessionException ex)
			{
				Log.Write(ex);
			}
			catch (Exception ex)
			{
				Log.Write(ex);
			}

			// Only the latest verification updates the UI. The update is posted to
			// MultiVoxInstance.MainContext because this code runs on the background thread.
			if (verifyThread == Thread.CurrentThread)
			{
				MultiVoxInstance.MainContext.Post
				(
					(a) =>
					{
						if (verified)
						{
							button_Send.Enabled = true;
							toolStripStatusLabel_Status.Text = string.Format("{0}:",
								Properties.Resources.String_Status);
							return;
						}

						toolStripStatusLabel_Status.Text = string.Format(
						"{0}: {1}",
						Properties.Resources.String_Status,
						Properties.Resources.String_DICOMServerVerificationFailed);
					},
					null
				);
			}
		}

		#endregion	Verification callback

		#region	Series / Studies

		private void listBox_Exams_SelectedIndexChanged(object sender, EventArgs e)
		{
			CurrentGroup = listBox_Exams.SelectedItem as SeriesStudyGroup;
		}

		#endregion	Series / Studies

		#region Overrides

		private void textBox_PatientName_TextChanged(object sender, EventArgs e)
		{
			OverrideInfo.PatientName = textBox_PatientName.Text;
		}

		private void textBox_PatientID_TextChanged(object sender, EventArgs e)
		{
			OverrideInfo.PatientID = textBox_PatientID.Text;
		}

		private void dateTimePicker_BirthDate_ValueChanged(object sender, EventArgs e)
		{
			OverrideInfo.BirthDate = dateTimePicker_BirthDate.Value;
		}

		private void textBox_StudyID_TextChanged(object sender, EventArgs e)
		{
			OverrideInfo.StudyID = textBox_StudyID.Text;
		}

		private void dateTimePicker_StudyDate_ValueChanged(object sender, EventArgs e)
		{
			OverrideInfo.StudyDate = dateTimePicker_StudyDate.Value;
		}

		private void textBox_AccesNumber_TextChanged(object sender, EventArgs e)
		{
			OverrideInfo.AccesionNumber = textBox_AccesNumber.Text;
		}

		private void textBox_Description_TextChanged(object sender, EventArgs e)
		{
			OverrideInfo.Description = textBox_Description.Text;
		}

		/// <summary>
		/// The checkbox controls whether the date override exists. Checking copies the picker's
		/// current value, and unchecking sets the group's BirthDate to null.
		/// </summary>
		private void checkBox_BirthDate_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBox_BirthDate.Checked)
			{
				OverrideInfo.BirthDate = dateTimePicker_BirthDate.Value;
				dateTimePicker_BirthDate.Enabled = true;
			}
			else
			{
				OverrideInfo.BirthDate = null;
				dateTimePicker_BirthDate.Enabled = false;
			}
		}

		/// <summary>
		/// Works like the birth date checkbox, for the group's StudyDate.
		/// </summary>
		private void checkBox_StudyDate_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBox_StudyDate.Checked)
			{
				OverrideInfo.StudyDate = dateTimePicker_StudyDate.Value;
				dateTimePicker_StudyDate.Enabled = true;
			}
			else
			{
				OverrideInfo.StudyDate = null;
				dateTimePicker_StudyDate.Enabled = false;
			}
		}
		#endregion Overrides

		#region	Send

		private void button_Send_Click(object sender, EventArgs e)
		{
			// The calling AE title is stored only when sending, and is loaded again by the next
			// form's constructor.
			SerializableSettings<ControllersSettings>.Instance.DICOMSendCallingAETitile = currentCallingAETItle;
			SerializableSettings<ControllersSettings>.Instance.Save();

			// Each series is queued once for every group whose ContainsSeries accepts it, carrying
			// that group's override info. The queue form is then shown and this form closes.
			foreach (var s in series)
			{
				foreach(var g in groups)
				{
					if(g.ContainsSeries(s))
					{
						DICOMSendQueue.AddItem(new DICOMSendQueue.DICOMSendItem(s, g.OverrideInfo, CurrentDestination, currentCallingAETItle));
					}
				}
			}

			DICOMSendController.ShowDICOMSendQueueForm();
			Close();
		}

		#endregion	Send

		/// <summary>
		/// Holds one exam's series together with the override values that are sent with them. The
		/// unknown group has a null patient and exam.
		/// </summary>
		private class SeriesStudyGroup
		{
			Patient patient;
			Exam exam;
			OverridePatientExamInfo overrideInfo;
			List<Welsario.Imaging.ImageSeries> series = new List<Welsario.Imaging.ImageSeries>();

			public SeriesStudyGroup(Patient patient, Exam exam)
			{
				this.overrideInfo = new OverridePatientExamInfo(patient, exam);
				this.patient = patient;
				this.exam = exam;
			}

			public Exam Exam
			{
				get { return exam; }
			}

			public void AddImageSeries(Welsario.Imaging.ImageSeries series)
			{
				this.series.Add(series);

				// Each added series may update the override values through UpdateInfoFromSeries.
				overrideInfo.UpdateInfoFromSeries(series);
			}

			public Welsario.Imaging.ImageSeries[] Series
			{
				// Returns a copy, so callers cannot change the group's list.
				get { return series.ToArray(); }
			}

			public OverridePatientExamInfo OverrideInfo
			{
				get { return overrideInfo; }
			}

			/// <summary>
			/// Gives the text shown in the exam list: "Unknown" for the group without an exam,
			/// otherwise the patient short name and the exam.
			/// </summary>
			public override string ToString()
			{
				if (exam == null)
					return "Unknown";
				return patient.ShortName + " " + exam.ToString();
			}

			internal bool ContainsSeries(Welsario.Imaging.ImageSeries imageSeries)
			{
				var info = imageSeries.InfoEx as Information;

				// The unknown group accepts series with no Information, no exam or not from the
				// database. An exam group accepts only series whose exam Guid equals its own.
				if (exam == null &&
				    (info == null || 
				     info.Exam == null ||
				     !info.IsFromDB))
				{
					return true;
				}

				if (exam != null &&
				    info != null && 
				    info.Exam != null && 
				    info.Exam.Guid.Equals(exam.Guid))
				{
					return true;
				}

				return false;
			}

			internal bool ContainsFrame(Welsario.Imaging.Image image)
			{
				return ContainsSeries(image.Series);
			}
		}	//	private class SeriesStudyGroup

		#region	Properties

		/// <summary>
		/// Filled once in the constructor and reused when the destination editor closes.
		/// </summary>
		readonly DICOMDestination[] dbDestinations;

		DICOMDestination currentDestination;
		Thread verifyThread = null;
		SeriesStudyGroup currentGroup;
		#endregion	Properties

		#region	private functions
		/// <summary>
		/// The calling AE title is part of the verification configuration, so changing it starts
		/// verification again.
		/// </summary>
		private void textBox_CallingAetitle_TextChanged(object sender, EventArgs e)
		{
			currentCallingAETItle = textBox_CallingAetitle.Text;
			CheckForSendEnabled();
		}


		string currentCallingAETItle;

		#endregion	private functions

		#region workList implementation

		void button_WL_Click(object sender, EventArgs e)
		{
			var loaders = DependencyInjection.MainKernel.GetAll<IWorkListInfoLoader>();

			// The button is hidden when no loader is registered; more than one loader throws here.
			if(loaders.Count() != 1)
				throw new NotSupportedException("Only one IWorkListInfoLoader supported");

			var info = loaders.First().GetInfo();

			if (info != null)
			{
				// The values are set through the controls, so their change handlers copy them into
				// the selected group's override info. The study date is always applied and its
				// checkbox is checked.
				textBox_PatientName.Text = info.Value.PatientName;
				textBox_PatientID.Text = info.Value.PatientID;
				if(!info.Value.BirthDate.HasValue)
				{
					checkBox_BirthDate.Checked = false;
				}
				else
				{
					dateTimePicker_BirthDate.Value = info.Value.BirthDate.Value;
					checkBox_BirthDate.Checked = true;
				}

				textBox_StudyID.Text = info.Value.StudyID;
				dateTimePicker_StudyDate.Value = info.Value.StudyDate;
				checkBox_StudyDate.Checked = true;
				textBox_AccesNumber.Text = info.Value.AccessionNumber;
				textBox_Description.Text = info.Value.Description;
			}
		}

		#endregion workList implementation
	}

}
