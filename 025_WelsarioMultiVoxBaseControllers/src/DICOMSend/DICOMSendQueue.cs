/*
 * Keeps a process-wide list of DICOM send jobs and sends them one at a time on a single background
 * thread. Callers build a DICOMSendItem and pass it to AddItem, which starts the worker on first
 * use. The worker polls every 100 ms for the first item still in the None state, sends it outside
 * the lock, and records the outcome on the item. Finished and failed items stay in the list until
 * RemoveItem drops them, so WorkList snapshots show past jobs as well as pending ones. List
 * changes and per-item state changes are both announced through events, and state changes are
 * raised on the worker thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Welsario.Dicom.Imaging;
using Welsario.EntLib.Logging;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.DicomExport;
using Welsario.MultiVox.BaseControllers.DICOMSend.Base;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.MultiVox.Info;

namespace Welsario.MultiVox.BaseControllers.DICOMSend
{
    public static class DICOMSendQueue
    {
        /// <summary>
        /// Also the lock object for every read and write of the list, shared by callers and the
        /// worker.
        /// </summary>
        private static List<DICOMSendItem> workList = new List<DICOMSendItem>();
        /// <summary>
        /// Created once and never cleared, so at most one worker runs for the life of the process.
        /// </summary>
        private static Thread sendThread;
        public static event EventHandler WorkListChanged;

        public static DICOMSendItem[] WorkList
        {
            get
            {
                lock (workList)
                {
                    // Returns a copy, so callers can enumerate it without holding the lock while
                    // the worker keeps scanning.
                    return workList.ToArray();
                }
            }
        }

        public enum SendState
        {
            None,
            Processing,
            Failed,
            Finished
        }

        /// <summary>
        /// One series bound for one destination; the worker only picks it up while its state is
        /// None.
        /// </summary>
        public class DICOMSendItem
        {
            private readonly string callingAETitle;
            private readonly DICOMDestination destination;
            private readonly OverridePatientExamInfo overrideInfo;
            private readonly ImageSeries series;
            private string failDescription;
            private SendState sendState;

            public DICOMSendItem(ImageSeries series, OverridePatientExamInfo overrideInfo, DICOMDestination destination,
                string callingAETitle)
            {
                this.callingAETitle = callingAETitle;
                this.series = series;
                this.overrideInfo = overrideInfo;
                this.destination = destination;
            }

            public SendState SendState
            {
                get { return sendState; }
                // Raises SendStateChanged on whichever thread sets the value, which during a send
                // is the worker thread. Setting it back to None makes the item eligible to be
                // picked again.
                set
                {
                    sendState = value;
                    if (SendStateChanged != null)
                    {
                        SendStateChanged(this, EventArgs.Empty);
                    }
                }
            }

            public string PatientName
            {
                get { return overrideInfo.PatientName; }
            }

            public string StudyID
            {
                get { return overrideInfo.StudyID; }
            }

            public DateTime? StudyDate
            {
                get { return overrideInfo.StudyDate; }
            }

            public string FailDescription
            {
                get { return failDescription; }
            }

            public string Destination
            {
                get { return destination.AETitle; }
            }

            #region SendStateChanged

            public event EventHandler SendStateChanged;

            #endregion

            public void ProcessSend()
            {
                // Set before sending so later scans skip this item, even though the send runs
                // outside the list lock.
                SendState = SendState.Processing;

                try
                {
                    DicomImageWriter.SendImageSeries(new ImageSeries[] {series},
                        destination.ToStoreConfig(callingAETitle),
                        new DicomExportContext(new EmptyIProgress(), overrideInfo));

                    // Clears any message left by an earlier failed attempt before reporting
                    // success.
                    failDescription = "";
                    SendState = SendState.Finished;
                }
                catch (Exception ex)
                {
                    // Any exception from the send, including building the store configuration, is
                    // logged and becomes a Failed state instead of escaping into the worker loop.
                    Log.Write(ex);

                    FailItem(ex.Message);
                }
            }

            private void FailItem(string s)
            {
                // Set before the state change so SendStateChanged handlers can already read the
                // message.
                failDescription = s;

                SendState = SendState.Failed;

                ILocalCacheReport lcreport = LocalCacheReportControl.CreateReport();
                lcreport.TextReport(Resources.String_DICOMSendFailed);
                lcreport.CloseReport();
            }
        }

        public static void AddItem(DICOMSendItem item)
        {
            lock (workList)
            {
                workList.Add(item);
                if (sendThread == null)
                {
                    InitializeSendThread();
                }
            }

            // Raised after the lock is released, with a null sender because the class is static.
            if (WorkListChanged != null)
            {
                WorkListChanged(null, EventArgs.Empty);
            }
        }

        public static void RemoveItem(DICOMSendItem item)
        {
            lock (workList)
            {
                // Removing an item that is already being sent does not stop its transfer.
                workList.Remove(item);
            }

            if (WorkListChanged != null)
            {
                WorkListChanged(null, EventArgs.Empty);
            }
        }

        private static void InitializeSendThread()
        {
            sendThread = new Thread(SendThread);
            sendThread.IsBackground = true;
            sendThread.Start();
        }

        private static void SendThread(object state)
        {
            while (true)
            {
                // Polling interval, so a newly added item waits up to about 100 ms before its send
                // starts.
                Thread.Sleep(100);

                DICOMSendItem item = null;

                lock (workList)
                {
                    // Scans in insertion order, so items are sent first-in, first-out.
                    foreach (DICOMSendItem work in workList)
                    {
                        if (work.SendState == SendState.None)
                        {
                            item = work;
                            break;
                        }
                    }
                }

                if (item != null)
                {
                    // Runs outside the lock so AddItem, RemoveItem and WorkList are not blocked
                    // during a long transfer.
                    item.ProcessSend();

                    // The completion report appears only when every listed item is Finished.
                    // Example: three items where the second failed and the third has just finished
                    // makes the property return true, so no report is shown.
                    if (!IsFisnishedJobs)
                    {
                        ILocalCacheReport lcreport = LocalCacheReportControl.CreateReport();
                        lcreport.TextReport(Resources.String_DICOMSendComplete);
                        lcreport.CloseReport();
                    }
                }
            }
        }

        /// <summary>
        /// True when any listed item is not Finished; false for an empty list or one where all
        /// items are Finished.
        /// </summary>
        private static bool IsFisnishedJobs
        {
            get
            {
                lock (workList)
                {
                    if (workList.Count == 0)
                        return false;

                    foreach (DICOMSendItem work in workList)
                    {
                        if (work.SendState != SendState.Finished)
                            return true;
                    }

                    return false;
                }
            }
        }
    }
}
