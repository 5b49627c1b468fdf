using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace Pelvotra.M1.Scheduler
{
    /// <summary>
    /// Runs jobs on their schedules. Each job's delegate is called with its arguments on a pool
    /// thread when its next run time comes, and the timer then waits for the job's following run
    /// time. A job that throws raises Error with the exception; the job stays scheduled.
    /// </summary>
    public class ScheduleTimer
    {
        private class Job
        {
            public string JobID;
            public IScheduledItem Schedule;
            public Delegate Method;
            public object[] Params;
            public DateTime NextRun;
        }

        // The timer wakes at least this often, so a change of the clock delays a run by no more.
        private const int c_nMaxWaitMs = 60000;

        private List<Job> m_Jobs = new List<Job>();
        private Timer m_Timer = null;
        private bool m_bRunning = false;
        private object m_Lock = new object();
        private string m_sID = string.Empty;

        public event ExceptionEventHandler Error;

        public string ID
        {
            get { return m_sID; }
            set { m_sID = value; }
        }

        /// <summary>
        /// Adds a job that calls Method with Params at every run time of Schedule.
        /// </summary>
        public void AddAsyncJob(string jobId, IScheduledItem Schedule, Delegate Method, params object[] Params)
        {
            lock (m_Lock)
            {
                Job job = new Job();
                job.JobID = jobId;
                job.Schedule = Schedule;
                job.Method = Method;
                job.Params = Params;
                m_Jobs.Add(job);
                if (m_bRunning)
                {
                    job.NextRun = Schedule.NextRunTime(DateTime.Now, true);
                    SetTimer();
                }
            }
        }

        /// <summary>
        /// Starts waiting for each job's first run time from now.
        /// </summary>
        public void Start()
        {
            lock (m_Lock)
            {
                m_bRunning = true;
                DateTime dtNow = DateTime.Now;
                foreach (Job job in m_Jobs)
                {
                    job.NextRun = job.Schedule.NextRunTime(dtNow, true);
                }
                if (m_Timer == null) m_Timer = new Timer(new TimerCallback(Timer_Elapsed));
                SetTimer();
            }
        }

        /// <summary>
        /// Stops starting jobs. A job already running finishes.
        /// </summary>
        public void Stop()
        {
            lock (m_Lock)
            {
                m_bRunning = false;
                if (m_Timer != null)
                {
                    m_Timer.Dispose();
                    m_Timer = null;
                }
            }
        }

        private void SetTimer()
        {
            if (m_Jobs.Count == 0 || m_Timer == null) return;
            DateTime dtEarliest = DateTime.MaxValue;
            foreach (Job job in m_Jobs)
            {
                if (job.NextRun < dtEarliest) dtEarliest = job.NextRun;
            }
            double dWaitMs = Math.Ceiling((dtEarliest - DateTime.Now).TotalMilliseconds);
            m_Timer.Change((long)Math.Max(0, Math.Min(dWaitMs, c_nMaxWaitMs)), Timeout.Infinite);
        }

        private void Timer_Elapsed(object state)
        {
            lock (m_Lock)
            {
                if (!m_bRunning) return;
                DateTime dtNow = DateTime.Now;
                foreach (Job job in m_Jobs)
                {
                    if (job.NextRun <= dtNow)
                    {
                        ThreadPool.QueueUserWorkItem(new WaitCallback(RunJob), job);
                        job.NextRun = job.Schedule.NextRunTime(dtNow, false);
                    }
                }
                SetTimer();
            }
        }

        private void RunJob(object state)
        {
            Job job = (Job)state;
            try
            {
                job.Method.DynamicInvoke(job.Params);
            }
            catch (TargetInvocationException ex)
            {
                OnError(ex.InnerException);
            }
            catch (Exception ex)
            {
                OnError(ex);
            }
        }

        private void OnError(Exception ex)
        {
            ExceptionEventHandler handler = Error;
            if (handler != null) handler(this, new ExceptionEventArgs(DateTime.Now, ex));
        }
    }
}
