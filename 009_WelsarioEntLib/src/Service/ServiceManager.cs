/*
 * Runs IServiceThread workers, each on its own background thread that calls Exec in a loop with a
 * DataPollingPeriod pause. Run supervises them: it starts the workers and polls them every period.
 * When any worker has exited, or thirty minutes have passed since the last reconnect, Run stops
 * and disposes all workers, calls Load again and starts whatever list results. Workers and
 * supervisor share lastReconnectTime and the Stop flag, and setting Stop ends both loops.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Welsario.Framework;
using Welsario.EntLib.Logging;

namespace Welsario.EntLib.Service
{
    public class ServiceManager : IServiceManager, IDisposable
    {

        # region Properties

        private List<IServiceThread> threadList = new List<IServiceThread>();

        public List<IServiceThread> ThreadList
        {
            get { return threadList; }
            set { threadList = value; }
        }

        private int dataPollingPeriod = 5000;
        public int DataPollingPeriod
        {
            get { return dataPollingPeriod; }
            set { dataPollingPeriod = value; }
        }

        /// <summary>
        /// Set at construction and after each successful reconnect; the five-minute and
        /// thirty-minute limits in both loops are measured from it.
        /// </summary>
        private DateTime lastReconnectTime = DateTime.Now;

        private string name  = "unknown";
        #endregion

        public virtual void UnLoad()
        {
            // Disposes every worker and empties the list, so the next ThreadStart starts only what
            // Load puts back into ThreadList.
            foreach (IServiceThread thread in threadList)
            {
                thread.Dispose();
            }
            threadList.Clear();
        }

        private void ReConnect()
        {
            // Retries every five minutes until Load succeeds or Stop is set; a success resets the
            // clock for the thirty-minute restart.
            while (!Stop)
            {
                try
                {
                    Log.WriteVerbose("try reconnect for '{ServiceName}'", ServiceLogEvents.ServiceStartStop, new KeyValuePair<string, object>("ServiceName", this.Name));
                    UnLoad();
                    Load();
                    lastReconnectTime = DateTime.Now;
                    Log.WriteVerbose("reconnect success for '{ServiceName}'", ServiceLogEvents.ServiceStartStop, new KeyValuePair<string, object>("ServiceName", this.Name));
                    break;
                }
                catch (Exception exc)
                {
                    Log.WriteError(exc, ServiceLogEvents.ExceptionError, new KeyValuePair<string, object>("ServiceName", this.Name));
                    Thread.Sleep(new TimeSpan(0, 5, 0));
                }
            }
        }

        private void ThreadStart()
        {
            foreach (IServiceThread thread in threadList)
            {
                thread.Init();

                Thread WorkThread = new Thread(MainLoop);
                WorkThread.Name = String.Format("Work Thread {0}", thread.Name);
                WorkThread.IsBackground = true;
                thread.WorkThread = WorkThread;
                thread.StopRequest = false;
                WorkThread.Start(thread);
            }
        }

        private bool GetThreadExitStatus()
        {
            // Returns true as soon as any one worker thread is no longer alive; an empty list
            // returns false.
            bool allThreadNotAlive = false;
            foreach (IServiceThread thread in threadList)
            {
                if (!thread.WorkThread.IsAlive)
                {
                    allThreadNotAlive = true;
                    break;
                }
            }
            return allThreadNotAlive;
        }

        private void SetStopRequest()
        {
            foreach (IServiceThread thread in threadList)
            {
                thread.StopRequest = true;
            }
        }


        private void WaitThreadExit()
        {
            foreach (IServiceThread thread in threadList)
            {
                // Waits up to one hour (3,600,000 ms) per worker before using Abort, so a stop can
                // take an hour for each stuck worker.
                if (!thread.WorkThread.Join(3600000)) //Дадим поработать потоку час на завершение
                    thread.WorkThread.Abort();
            }
        }
        private void MainLoop(object obj)
        {
            IServiceThread thread = (IServiceThread)obj;
            try
            {
                while ((!thread.StopRequest) && (!Stop))
                {
                    try
                    {
                        thread.Exec();
                    }
                    catch (ThreadAbortException)
                    {
                        // Cancels the abort raised by WaitThreadExit, so the thread leaves the
                        // loop normally and the finally block still logs its exit.
                        Thread.ResetAbort();
                        break;
                    }
                    catch (Exception exc)
                    {
                        Log.WriteError(exc, ServiceLogEvents.ExceptionError, new KeyValuePair<string, object>("ServiceName", this.Name), new KeyValuePair<string, object>("ServiceThreadName", thread.Name));
                        // An Exec failure ends the worker only once the last reconnect is more
                        // than five minutes old. For example, a failure at minute 3 is logged and
                        // retried, while one at minute 6 stops the worker; the next poll in Run
                        // then sees the dead thread and restarts everything.
                        if (lastReconnectTime.AddMinutes(5) < DateTime.Now) break;// Дадим пробыть потоку не мене пяти минут
                    }

                    Thread.Sleep(DataPollingPeriod);

                    // Each worker also ends itself thirty minutes after the last reconnect,
                    // matching the forced restart in Run.
                    if (lastReconnectTime.AddMinutes(30) < DateTime.Now) break; //Lоставим коннект не больше чем на полчаса
                } //while
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            finally
            {
                Log.Write(String.Format("Exit work thread {0} at '{1}'.", thread.Name, DateTime.Now), ServiceLogEvents.ServiceStartStop);
            }
        }

        # region IServiceManager Members
        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }
        # endregion
        
        private bool stop;
        public bool Stop
        {
            get { return stop;}
            set { stop=value; }
        }

        public virtual void Load()
        {

        }
        public void Run()
        {
            Log.WriteInformation("Run for '{ServiceName}' start in {StartTime}", ServiceLogEvents.ServiceStartStop, new KeyValuePair<string, object>("StartTime", DateTime.Now), new KeyValuePair<string, object>("ServiceName", this.Name));

            bool needThreadRestart = true;

            while (!Stop)
            {
                GC.Collect();
        
                // Starts as true so the first pass launches the workers; after that, workers are
                // started only following a reconnect.
                if (needThreadRestart) ThreadStart();

                Thread.Sleep(DataPollingPeriod);
                needThreadRestart = GetThreadExitStatus();

                if (lastReconnectTime.AddMinutes(30) < DateTime.Now) needThreadRestart = true; //Lоставим коннект не больше чем на полчаса

                if(needThreadRestart)
                {
                    // Workers are signalled and joined before ReConnect calls UnLoad, so no worker
                    // is disposed while it is still running Exec.
                    SetStopRequest();
                    WaitThreadExit();
                    ReConnect();
                }
            }
            // When Stop is set, the workers are signalled and joined once more before Run returns.
            SetStopRequest();
            WaitThreadExit();
        }

        public virtual void Dispose()
        {

        }
    }
}
