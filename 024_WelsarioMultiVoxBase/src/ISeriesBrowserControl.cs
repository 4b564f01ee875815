/*
 * Contracts for the series browser. A tab page holds one patient, exam and modality, with its
 * series and commands, and the extended page adds image groups and a selection of them. The
 * browser selects tabs, activates series and raises events when tabs, selection, activation, or
 * image and series actions change. Events use plain EventHandler or the ImagePerform and
 * SeriesPerform delegates, which pass the browser itself as sender.
 */
using System;
using Welsario.MultiVox.Info;
using Welsario.Imaging;

namespace Welsario.MultiVox.Base
{
	public interface ISeriesTabPage
	{
		Patient Patient { get; }
		Exam Exam { get; }
		string Modality { get; }
		Welsario.Framework.ActionCommands.CommandCollection CustomCommandsCollection { get; }
		ImageSeries[] Series { get; }
		event EventHandler SeriesChanged;
	}

	public interface ISeriesTabPageEx : ISeriesTabPage
	{
		/// <summary>
		/// Jagged array in which each inner array is one group of images.
		/// </summary>
		Welsario.Imaging.Image[][] ImagesGroups { get; }
		event EventHandler ImagesGroupsChanged;
		Welsario.Imaging.Image[][] SelectedImageGroups { get; }
		event EventHandler SelectedImageGroupsChanged;
	}

	public interface ISeriesBrowserControl
	{
		void AddToBlackSeriesList(Guid seriesGuid);
		/// <summary>
		/// Finds the tab by patient, exam and modality together, the same three values each tab
		/// page exposes.
		/// </summary>
		void SelectTab(Patient patient, Exam exam, string modality);
		IMiscController MiscController
		{
			get;
			set;
		}
		ImageSeries[] ActivePageSeries
		{
			get;
		}
		ISeriesTabPage[] SeriesTabs
		{
			get;
		}
		ISeriesTabPage SelectedTab
		{
			get;
		}

		/// <summary>
		/// Текущий серии табконтрола
		/// </summary>
		int Index
		{
			get;
			set;
		}

		/// <summary>
		/// Активация серии регуляции ползунков
		/// </summary>
		/// <param name="series"></param>
		void ActivateSeries(ImageSeries series);
		event EventHandler SelectedTabChanged;
		event EventHandler<SeriesEventArgs> SeriesActivate;
		event ImagePerform ImagePerformedAction;
		event ImagePerform ImageHardPerformedAction;
		event SeriesPerform SeriesPerformedAction;
		event EventHandler SeriesTabsChanged;
	}
}
