using System;
using System.Threading;

using Valtevel.Core.Logging;

namespace Valtevel.Core.Threading {
    public abstract class Thread {

        // Fields

        /// <summary>
        /// Gets or sets the Thread State
        /// </summary>
        public State Status { get; private set; }

        /// <summary>
        /// Gets or sets the Sleep Time after the Thread has paused
        /// </summary>
        private int PauseSleep { get; set; }

        /// <summary>
        /// Gets or sets the Sleep Time between Executions
        /// </summary>
        public int SleepTime { get; set; }

        /// <summary>
        /// Gets or sets the Sleep Step for incrementing the SleepTime
        /// </summary>
        public int SleepStep { get; set; }

        /// <summary>
        /// Gets or sets the CronTab definition
        /// </summary>
        public string CronTab { get; set; }

        /// <summary>
        /// Gets or sets the Execution Mode
        /// </summary>
        public ThreadMode RunMode { get; set; }

        /// <summary>
        /// Gets or sets wheter the Thread is running or not
        /// </summary>
        public bool IsRunning {
            get {
                return Status == State.Paused || Status == State.Running;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the Thread has been stopped or not
        /// </summary>
        public bool IsStopped {
            get {
                return Status == State.Stopped;
            }
        }

        protected ThreadStart m_ThreadStart = null;
        protected System.Threading.Thread m_Thread = null;
        ApartmentState m_ApartmentState;
        int errorCount = 0;

        // Constructors

        public Thread() : this(true, ThreadMode.SingleCall) {
        }

        /// <summary>
        /// Constructs a thread with MTA or STA Apartment State and the given Run Mode
        /// </summary>
        public Thread(bool multiThreaded, ThreadMode runMode) {
            m_ThreadStart = new ThreadStart(OnStart);
            m_Thread = new System.Threading.Thread(m_ThreadStart);

            PauseSleep = 250;
            SleepTime = 0;
            SleepStep = 10;

            //Set ApartmentState
            if(multiThreaded)
                m_Thread.SetApartmentState(ApartmentState.MTA);
            else
                m_Thread.SetApartmentState(ApartmentState.STA);
            m_ApartmentState = m_Thread.GetApartmentState();

            Status = State.Created;

            this.RunMode = runMode;
        }

        // Methods
        /// <summary>
        /// Starts the thread
        /// </summary>
        public void Start() {
            if(Status == State.Created || Status == State.Stopped || Status == State.Terminated) {
                if(Status != State.Created) {
                    m_Thread = new System.Threading.Thread(m_ThreadStart);
                    m_Thread.SetApartmentState(m_ApartmentState);
                }
                m_Thread.Start();
            } else {
                throw new PanException("Unable to start Thread in state '" + Status.ToString() + "'");
            }
        }

        /// <summary>
        /// Terminates the thread
        /// </summary>
        public void Terminate() {
            Status = State.Terminated;
            m_Thread.Abort();
        }

        /// <summary>
        /// Pauses the thread
        /// </summary>
        public void Pause() {
            Status = State.Paused;
        }

        /// <summary>
        /// Resumes the thread
        /// </summary>
        public void Resume() {
            Status = State.Running;
        }

        /// <summary>
        /// Abstract Execution method
        /// </summary>
        protected abstract void Run();

        /// <summary>
        /// Stops the thread
        /// </summary>
        public virtual void Stop() {
            Status = State.Stopping;
            End();
            Status = State.Stopped;
        }

        /// <summary>
        /// Virtual Prepare method
        /// </summary>
        protected virtual void Prepare() {
        }

        /// <summary>
        /// Virtual End method
        /// </summary>
        protected virtual void End() {
        }

        private void OnStart() {
            try {
                int Ticks = this.SleepTime;

                Status = State.Preparing;
                Prepare();

                Status = State.Running;
                if(RunMode == ThreadMode.Ticks) {
                    while(Status == State.Running || Status == State.Paused) {

                        if(Status == State.Running) {//Paused?

                            if(Ticks >= this.SleepTime) {//Use the right execution intervall
                                try {
                                    Run();
                                    errorCount = 0;
                                }
                                catch(Exception e) {
                                    errorCount++;
                                    Globals.HandleException("Error in Thread " + this.GetType().Name + "!", e, "This thread ");
                                    if(errorCount == 3) throw new Exception("Too many errors (" + errorCount + ")!");
                                }
                                Ticks = 0;
                            }
                            else
                                Ticks += SleepStep;//Or raise Sleeptime counter
                        }
                        System.Threading.Thread.Sleep(SleepStep);
                    }
                }
                else {
                    Run();
                }
            }
            catch(Exception e) {
                Globals.HandleException("Thread " + this.GetType().Name + " has been killed!", e, "");
            }
            if(IsRunning) Status = State.Stopped;
        }

        // Sub-Types

        public enum State {
            Created, Preparing, Running, Paused, Stopping, Stopped, Terminated
        }
    }
}
