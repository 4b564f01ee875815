/*
 * Holds process-wide static state: a GUID made once when the class is first used, the main
 * synchronization context, the current exam GUID with a change event, the active main window,
 * shared service and progress references, and an event raised after a series is saved. Both events
 * are raised with a null sender and empty arguments.
 */
using System;
using System.Threading;
using Welsario.Framework;
using Welsario.Dicom.Lib;
using Welsario.Imaging.Base;
using Welsario.MultiVox.Base.LAMath;
using Welsario.Windows.Controls;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.Imaging.Store;
using Welsario.Imaging.Windows;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using MessageBox = System.Windows.MessageBox;
using System.ServiceModel;

namespace Welsario.MultiVox.Base
{
	public static class MultiVoxInstance
    {
        /// <summary>
        /// Generated in the static initializer, so it stays the same for the lifetime of the
        /// application domain.
        /// </summary>
        private static readonly Guid multiVoxGuid = Guid.NewGuid();
        public static Guid MultiVoxGuid
        {
            get
            {
                return multiVoxGuid;
            }
        }

        public static bool IsMiniVox = false;

        private static SynchronizationContext mainContext;
        public static SynchronizationContext MainContext
        {
            get { return mainContext; }
            set { mainContext = value; }
        }

        private static Guid currentExamGuid;

        public static event EventHandler SaveSeriesComplete;
        public static event EventHandler CurrentExamGuidChanged;

        public static Guid CurrentExamGuid {
            get
            {
                return currentExamGuid;
            }
            // Raises CurrentExamGuidChanged on every assignment, even when the value is unchanged.
            set
            {
                currentExamGuid = value;
                if (CurrentExamGuidChanged != null)
                {
                    CurrentExamGuidChanged(null, EventArgs.Empty);
                }
                
            }
        }

		private static System.Windows.Forms.IWin32Window activeMainWindow;

		public static System.Windows.Forms.IWin32Window ActiveMainWindow
		{
			get
			{
				// Falls back to MainForm while no window has been set, or after null is assigned.
				if (activeMainWindow != null) return activeMainWindow;
				return MainForm;
			}
			set
			{
				activeMainWindow = value;
			}
		}

		public static readonly ContextMenuBuilder ImageContextBuilder = new ContextMenuBuilder();

        private static IMultiVox multivox;

	    private static IMultiVox3D multivox3D;

        private static IProgress progress;

        public static IProgress Progress
        {
            get { return MultiVoxInstance.progress; }
            set { MultiVoxInstance.progress = value; }
        }

        public static IMultiVox3D Multivox3D
        {
            get { return MultiVoxInstance.multivox3D; }
            set { MultiVoxInstance.multivox3D = value; }
        }

        public static Control MainForm { get; set; }

        public static IMultiVox Multivox
        {
            get { return MultiVoxInstance.multivox; }
            set { MultiVoxInstance.multivox = value; }
        }

        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        public static void PerformSaveSeriesComplete()
        {
            if (SaveSeriesComplete != null)
                SaveSeriesComplete(null, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Serializable value carrying one GUID, SourceSeriesReference, which is Guid.Empty by default.
    /// </summary>
    [Serializable]
    public struct SaveImageParameters
    {
        public Guid SourceSeriesReference
        {
            get;
            set;
        }
    }
}
