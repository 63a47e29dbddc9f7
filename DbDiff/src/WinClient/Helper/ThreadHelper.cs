/*
 * Runs database loading and comparing on worker threads while a modal status form shows progress.
 * ThreadBase wraps each job's Start in a new Thread and keeps what it throws in Error.
 * ItemLoadThread and CompareWorkerThread turn the events of DatabaseObjects and DatabaseCompare
 * into their own events. The matching ThreadManager subclass forwards those events to a
 * StatusFormThread or a CompareFormThread, which updates its form. ThreadManager.Start runs the
 * worker and waits for it, and GetEventInfos supplies the list of load steps whose ids those load
 * events carry.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using DbDiff.Common.Comparer;
using DbDiff.Common.Helper;
using DbDiff.Common.Model;
using DbDiff.WinClient.Forms.Status;

namespace DbDiff.WinClient.Helper
{
    #region class ThreadHelper
    public static class ThreadHelper
    {
        /// <summary>
        /// The steps of a load, in the order DatabaseObjects.SetDbObjects runs them. Each Id is the
        /// object type name its load events carry.
        /// </summary>
        /// <param name="isCompare">if true the foreign keys step is listed too</param>
        public static EventStatusInfoCollection GetEventInfos(bool isCompare)
        {
            // Each step's order is the list count before it is added, so orders run 0, 1, 2 and so
            // on. With isCompare there are 18 steps: foreign keys is 11, check constraints 12 and
            // Procedure text 17. Without it there are 17 steps: check constraints is 11 and
            // Procedure text 16.
            var eventStatusInfos = new EventStatusInfoCollection();
            // The id is handed on unchanged from the load event to SetEventStatus, so each string
            // here must keep its exact spelling, spaces and case, including "foreignes" and
            // "Procedure text".
            eventStatusInfos.Add(new EventStatusInfo("server", "Server info", eventStatusInfos.Count));
            eventStatusInfos.Add(new EventStatusInfo("database", "Database info", eventStatusInfos.Count));
            eventStatusInfos.Add(new EventStatusInfo("users", "Users", eventStatusInfos.Count));
            eventStatusInfos.Add(new EventStatusInfo("udts", "UDTS", eventStatusInfos.Count));
            eventStatusInfos.Add(new EventStatusInfo("defaults", "Defaults", eventStatusInfos.Count));
            eventStatusInfos.Add(new EventStatusInfo("default constraint", "Default constraints", eventStatusInfos.Count));
            eventStatusInfos.Add(new EventStatusInfo("rules", "Rules", eventStatusInfos.Count));
            eventStatusInfos.Add(new EventStatusInfo("tables", "Tables", eventStatusInfos.Count));
            eventStatusInfos.Add(new EventStatusInfo("fields", "Fields", eventStatusInfos.Count));
            eventStatusInfos.Add(new EventStatusInfo("indexes", "Indexes", eventStatusInfos.Count));
            eventStatusInfos.Add(new EventStatusInfo("index key", "Index keys", eventStatusInfos.Count));
            if (isCompare)
            {
                eventStatusInfos.Add(new EventStatusInfo("foreignes", "Foreign keys", eventStatusInfos.Count));
            }
            eventStatusInfos.Add(new EventStatusInfo("check constraints", "Check constraints", eventStatusInfos.Count));
            eventStatusInfos.Add(new EventStatusInfo("procedures", "Procedures", eventStatusInfos.Count));
            eventStatusInfos.Add(new EventStatusInfo("triggers", "Triggers", eventStatusInfos.Count));
            eventStatusInfos.Add(new EventStatusInfo("views", "Views", eventStatusInfos.Count));
            eventStatusInfos.Add(new EventStatusInfo("functions", "Functions", eventStatusInfos.Count));
            eventStatusInfos.Add(new EventStatusInfo("Procedure text", "Procedure text", eventStatusInfos.Count));
            return eventStatusInfos;
        }
    }
    #endregion

    #region WorkerThreadEventArgs
    /// <summary>
    /// The status id is the object type string taken from DatabaseObjects load events.
    /// </summary>
    class WorkerThreadEventArgs : EventArgs
    {
        /// <summary>
        /// Set once by the constructor; ItemLoadThread builds a fresh instance for each event it
        /// raises.
        /// </summary>
        private string _eventStatusId;
        private EventState _state;
        private EventResult _result;

        public string EventStatusId
        {
            get { return _eventStatusId; }
        }
        public EventState State
        {
            get { return _state; }
        }
        public EventResult Result
        {
            get { return _result; }
        }
        public WorkerThreadEventArgs(string eventStatusId, EventState state, EventResult result)
        {
            _eventStatusId = eventStatusId;
            _state = state;
            _result = result;
        }
    }
    #endregion
    #region CompareThreadEventArgs
    class CompareThreadEventArgs : EventArgs
    {
        private string _objectName;
        private string _objectType;

        public string ObjectName
        {
            get { return _objectName; }
        }
        public string ObjectType
        {
            get { return _objectType; }
        }
        /// <summary>
        /// Note the argument order: type first, then name.
        /// </summary>
        public CompareThreadEventArgs(string objectType, string objectName)
        {
            _objectType = objectType;
            _objectName = objectName;
        }
    }
    #endregion

	#region CompareInfoEventArgs
	/// <summary>
	/// Carries one text line for the compare form, such as the fixed "Starting..." and "Compare
	/// finished!" texts set by CompareWorkerThread.
	/// </summary>
	class CompareInfoEventArgs : EventArgs
	{
		private string _info;

		public string Info
		{
			get
			{
				return _info;
			}
		}
		public CompareInfoEventArgs(string info)
		{
			_info = info;
		}
	}
	#endregion
    #region class ThreadManager
    /// <summary>
    /// Pairs the form thread that shows progress with the worker that does the job. Subclasses
    /// subscribe to the worker's events in their constructors and forward them to the form.
    /// </summary>
    class ThreadManager
    {
        protected FormThread _formThread;
        protected WorkerThreadBase _workerThread;

        public ThreadManager(FormThread formThread, WorkerThreadBase workerThread)
        {
            _formThread = formThread;
            _workerThread = workerThread;
        }
        /// <summary>
        /// Join blocks the calling thread until the worker ends, so Start returns only after
        /// loading or comparing has finished. What the worker threw is thrown here again.
        /// </summary>
        public virtual void Start()
        {
            _workerThread.Thread.Start();
            _workerThread.Thread.Join();
            if (_workerThread.Error != null)
            {
                // The original exception becomes the inner exception, so its type and stack trace
                // are kept; only the message is copied.
                throw new DbDiffClientException(_workerThread.Error.Message, _workerThread.Error);
            }
        }
        public virtual void Cancel()
        {
            _workerThread.Cancel();
            _formThread.Cancel();
        }
        /// <summary>
        /// These four are empty. In ItemLoadThreadManager the event subscriptions bind to its
        /// private handlers taking (object, WorkerThreadEventArgs), not to these string-array
        /// overloads.
        /// </summary>
        public void OnStart(string[] parameters)
        {

        }
        public void OnFinish(string[] parameters)
        {

        }
        public void OnFailed(string[] parameters)
        {

        }
        public void OnSuccess(string[] parameters)
        {

        }
    }
    #endregion

    #region class ItemLoadThreadManager
    /// <summary>
    /// Every worker event ends in StatusFormThread.SetEventStatus, so the form thread passed in
    /// must be a StatusFormThread, or the cast in the first handler throws InvalidCastException.
    /// </summary>
    class ItemLoadThreadManager : ThreadManager
    {
        public ItemLoadThreadManager(FormThread formThread, ItemLoadThread workerThread)
            : base(formThread, workerThread)
        {
            // Subscribed in the constructor, before Start can run, so the first step's events
            // already reach the form.
            workerThread.OnStart += new ItemLoadThread.OnWorkerThreadEventHandler(OnStart);
            workerThread.OnFinish += new ItemLoadThread.OnWorkerThreadEventHandler(OnFinish);
            workerThread.OnSuccess += new ItemLoadThread.OnWorkerThreadEventHandler(OnSuccess);
            workerThread.OnFailed += new ItemLoadThread.OnWorkerThreadEventHandler(OnFailed);
        }

        /// <summary>
        /// All four handlers do the same thing because the state and result travel in the args; a
        /// success, for example, arrives as Finished with Successfull.
        /// </summary>
        private void OnStart(object sender, WorkerThreadEventArgs e)
		{
            ((StatusFormThread)_formThread).SetEventStatus(e.EventStatusId, e.State, e.Result);
		}
		private void OnFinish(object sender, WorkerThreadEventArgs e)
		{
            ((StatusFormThread)_formThread).SetEventStatus(e.EventStatusId, e.State, e.Result);
		}
		private void OnSuccess(object sender, WorkerThreadEventArgs e)
		{
            ((StatusFormThread)_formThread).SetEventStatus(e.EventStatusId, e.State, e.Result);
		}
		private void OnFailed(object sender, WorkerThreadEventArgs e)
		{
            ((StatusFormThread)_formThread).SetEventStatus(e.EventStatusId, e.State, e.Result);
		}
		
    }
    #endregion
    #region class CompareThreadManager
    /// <summary>
    /// The form thread must be a CompareFormThread and the worker a CompareWorkerThread for the
    /// casts in its handlers and property to succeed.
    /// </summary>
    class CompareThreadManager : ThreadManager
    {
        public DatabaseCompare DatabaseCompare
        {
            get { return ((CompareWorkerThread)_workerThread).DatabaseCompare; }
        }


        public CompareThreadManager(FormThread formThread, CompareWorkerThread workerThread)
            : base(formThread, workerThread)
        {
            workerThread.OnCompare += new CompareWorkerThread.OnCompareThreadEventHandler(OnCompare);
            workerThread.OnCompareStart += new CompareWorkerThread.OnCompareInfoThreadEventHandler(OnCompareStart);
            workerThread.OnCompareEnd += new CompareWorkerThread.OnCompareInfoThreadEventHandler(OnCompareEnd);
        }
        private void OnCompare(object sender, CompareEventArgs e)
        {
            ((CompareFormThread)_formThread).SetCompareStatus(e.ObjectType, e.ObjectName);
        }
        private void OnCompareStart(object sender, CompareInfoEventArgs e)
        {
            ((CompareFormThread)_formThread).StartCompare(e.Info);
        }
        /// <summary>
        /// The end event carries no error, so an empty error message is passed.
        /// </summary>
        private void OnCompareEnd(object sender, CompareInfoEventArgs e)
        {
            ((CompareFormThread)_formThread).EndCompare(e.Info,"");
        }

    }
    #endregion

    #region abstract class ThreadBase
    /// <summary>
    /// Creates the thread in the constructor but never starts it; whoever starts Thread decides
    /// when Start runs.
    /// </summary>
    abstract class ThreadBase : ICustomThread
    {
        protected Thread _thread;

        public abstract void Start();
        public Thread Thread
        {
            get
            {
                return _thread;
            }
        }
        /// <summary>
        /// What Start threw on the thread: an exception left on another thread ends the program.
        /// </summary>
        public Exception Error { get; private set; }
        public ThreadBase()
        {
            // The lambda calls the virtual Start only once the thread runs, by which time the
            // derived constructors have set their fields. Error is read after Join, which makes
            // the worker's write visible to the joining thread.
            _thread = new Thread(() =>
            {
                try
                {
                    Start();
                }
                catch (Exception exception)
                {
                    Error = exception;
                }
            });
        }
        public virtual void Cancel()
        {
            throw new NotImplementedException("ERROR: ItemLoadThreadHelper.Cancel() is not implemented!");
        }
    }
    #endregion

    #region abstract class WorkerThreadBase
    /// <summary>
    /// Common base for the job threads; ThreadManager holds its worker through this type.
    /// </summary>
    abstract class WorkerThreadBase : ThreadBase
    {
        public WorkerThreadBase()
            : base()
        {
        }
    }
    #endregion

    #region class ItemLoadThread
    /// <summary>
    /// Loads one database on its own thread and reports, for each object type, a start event and a
    /// finished-successfully event to its subscribers.
    /// </summary>
    class ItemLoadThread : WorkerThreadBase
    {
        public delegate void OnWorkerThreadEventHandler(object sender, WorkerThreadEventArgs e);

        /// <summary>
        /// Invoked synchronously by the Fire methods below, so subscribers run on whichever thread
        /// raised the load event.
        /// </summary>
        private OnWorkerThreadEventHandler _onStart;
        private OnWorkerThreadEventHandler _onFinish;
        private OnWorkerThreadEventHandler _onFailed;
        private OnWorkerThreadEventHandler _onSuccess;

        private DatabaseInfoBase _dbObjects;
        private SqlCompareOptions _compareOptions;
        private bool _onlyExists;
        /// <summary>
        /// _dbInfo is the source of the load events and is initialised with _dbObjects; _database
        /// performs the fill.
        /// </summary>
        private DatabaseObjects _dbInfo;
        private SelectedDatabase _selectedDatabase;
        private DatabaseInfo _database;

        public event OnWorkerThreadEventHandler OnStart
        {
            add { _onStart += value; }
            remove { _onStart -= value; }
        }
        public event OnWorkerThreadEventHandler OnFinish
        {
            add { _onFinish += value; }
            remove { _onFinish -= value; }
        }
        public event OnWorkerThreadEventHandler OnFailed
        {
            add { _onFailed += value; }
            remove { _onFailed -= value; }
        }
        public event OnWorkerThreadEventHandler OnSuccess
        {
            add { _onSuccess += value; }
            remove { _onSuccess -= value; }
        }

        /// <summary>
        /// database is the DatabaseInfo that owns dbInfo; it is marked loaded when the load ends.
        /// </summary>
        public ItemLoadThread(DatabaseObjects dbInfo, DatabaseInfoBase dbObjects, SqlCompareOptions sqloption, bool onlyExists, SelectedDatabase selectedDatabase, DatabaseInfo database)
            : base()
        {
            _dbInfo = dbInfo;
            _dbObjects = dbObjects;
            _compareOptions = sqloption;
            _onlyExists = onlyExists;
            _selectedDatabase = selectedDatabase;
            _database = database;

            // These four subscriptions stay until the finally in Start removes them.
            _dbInfo.OnStart += new DatabaseObjects.DbItemLoadStateEventHandler(LoadStartHandler);
            _dbInfo.OnEnd += new DatabaseObjects.DbItemLoadStateEventHandler(LoadEndHandler);

            _dbInfo.OnItemLoadStart += new DatabaseObjects.DbItemLoadEventHandler(ItemLoadStartHandler);
            _dbInfo.OnItemLoadEnd += new DatabaseObjects.DbItemLoadEventHandler(ItemLoadEndHandler);

        }

        /// <summary>
        /// The short pause gives the status form time to show before the first events arrive.
        /// FillDatabaseInfo sets the connection string, runs SetDbObjects(selectedDatabase) with
        /// the options Init set, and marks the database loaded, as compare requires.
        /// </summary>
        public override void Start()
        {
            System.Threading.Thread.Sleep(200);
            // An exception from Init or FillDatabaseInfo leaves only after the finally has
            // unsubscribed, and ThreadBase then stores it in Error.
            try
            {
                _dbInfo.Init(_dbObjects, _compareOptions, _onlyExists);
                _database.FillDatabaseInfo(_onlyExists, _selectedDatabase);
            }
            finally
            {
                // The handlers end with this load, so a later load of the same database does not
                // report to this load's status form.
                _dbInfo.OnStart -= new DatabaseObjects.DbItemLoadStateEventHandler(LoadStartHandler);
                // Removing a new delegate works because delegates compare equal when they have the
                // same target and method, so this removes exactly the one added in the
                // constructor.
                _dbInfo.OnEnd -= new DatabaseObjects.DbItemLoadStateEventHandler(LoadEndHandler);
                _dbInfo.OnItemLoadStart -= new DatabaseObjects.DbItemLoadEventHandler(ItemLoadStartHandler);
                _dbInfo.OnItemLoadEnd -= new DatabaseObjects.DbItemLoadEventHandler(ItemLoadEndHandler);
            }
       }


		/// <summary>
		/// The whole-load start and end are not reported; only per-item events reach the form.
		/// </summary>
		private void LoadStartHandler(object sender, DatabaseItemLoadStateEventArgs e)
		{
		}
		private void LoadEndHandler(object sender, DatabaseItemLoadStateEventArgs e)
		{
		}
		/// <summary>
		/// Each item start is reported as Running with no result, with the item's ObjectType as the
		/// status id.
		/// </summary>
		private void ItemLoadStartHandler(object sender, DatabaseItemLoadEventArgs e)
        {
            string eventStatusId = e.ObjectType;
            Console.WriteLine("ItemLoadStartHandler");
            FireStartEvent(eventStatusId);
		}
		/// <summary>
		/// Each item end is reported as Finished and Successfull.
		/// </summary>
		private void ItemLoadEndHandler(object sender, DatabaseItemLoadEventArgs e)
        {
            string eventStatusId = e.ObjectType;
            Console.WriteLine("ItemLoadEndHandler");
            FireSuccessEvent(eventStatusId);
		}
        /// <summary>
        /// The four Fire methods fix state and result: start gives Running/None, finish
        /// Finished/None, failed Finished/Failed and success Finished/Successfull. Nothing is
        /// raised when no one has subscribed.
        /// </summary>
        protected virtual void FireStartEvent(string eventStatusId)
        {
            if ( _onStart != null )
            {
                _onStart(this, new WorkerThreadEventArgs(eventStatusId, EventState.Running, EventResult.None));
            }
        }
        protected virtual void FireFinishEvent(string eventStatusId)
        {
            if (_onFinish != null)
            {
                _onFinish(this, new WorkerThreadEventArgs(eventStatusId, EventState.Finished, EventResult.None));
            }
        }
        protected virtual void FireFailedEvent(string eventStatusId)
        {
            if (_onFailed != null)
            {
                _onFailed(this, new WorkerThreadEventArgs(eventStatusId, EventState.Finished, EventResult.Failed));
            }
        }
        protected virtual void FireSuccessEvent(string eventStatusId)
        {
            if (_onSuccess != null)
            {
                _onSuccess(this, new WorkerThreadEventArgs(eventStatusId, EventState.Finished, EventResult.Successfull));
            }
        }
    }
    #endregion

    #region class CompareWorkerThread
    /// <summary>
    /// Compares two loaded databases on its own thread; the DatabaseCompare result is read through the
    /// manager after Join.
    /// </summary>
    class CompareWorkerThread : WorkerThreadBase
    {
        /// <summary>
        /// Compare events are re-raised through these delegates, with this worker as the sender.
        /// </summary>
        public delegate void OnCompareThreadEventHandler(object sender, CompareEventArgs e);
        public delegate void OnCompareInfoThreadEventHandler(object sender, CompareInfoEventArgs e);

        private OnCompareThreadEventHandler _onCompare;
        private OnCompareInfoThreadEventHandler _onCompareStart;
        private OnCompareInfoThreadEventHandler _onCompareEnd;

        private DatabaseObjects _dbInfo1;
        private DatabaseObjects _dbInfo2;
        private DatabaseCompare _dbCompare; 

        public event OnCompareThreadEventHandler OnCompare
        {
            add { _onCompare += value; }
            remove { _onCompare -= value; }
        }
        public event OnCompareInfoThreadEventHandler OnCompareStart
        {
            add { _onCompareStart += value; }
            remove { _onCompareStart -= value; }
        }
        public event OnCompareInfoThreadEventHandler OnCompareEnd
        {
            add { _onCompareEnd += value; }
            remove { _onCompareEnd -= value; }
        }

        public DatabaseCompare DatabaseCompare
        {
            get { return _dbCompare; }
        }

        /// <summary>
        /// The DatabaseCompare is built and its events hooked here, on the creating thread; Start
        /// only runs Compare.
        /// </summary>
        public CompareWorkerThread(DatabaseObjects dbInfo1, DatabaseObjects dbInfo2)
            : base()
        {
            _dbInfo1 = dbInfo1;
            _dbInfo2 = dbInfo2;
            _dbCompare = new DatabaseCompare(dbInfo1, dbInfo2);
            _dbCompare.OnCompare += new DatabaseCompare.CompareEventHandler(CompareHandler);
            _dbCompare.OnStart += new DatabaseCompare.CompareStartEventHandler(CompareStartHandler);
            _dbCompare.OnEnd += new DatabaseCompare.CompareEndEventHandler(CompareEndHandler);
        }
        public override void Start()
        {
            System.Threading.Thread.Sleep(100);
            // The compare options are read from the configuration when the thread runs, not when
            // the worker is built.
            _dbCompare.Compare(ConfigInstance.Config.CompareOptions);
        }
        /// <summary>
        /// Start and end are turned into fixed texts; the end handler ignores the result its args
        /// carry.
        /// </summary>
        private void CompareStartHandler(object sender, EventArgs e)
        {
            if (_onCompareStart != null)
            {
                _onCompareStart(this, new CompareInfoEventArgs("Starting..."));
            }
        }
        private void CompareEndHandler(object sender, CompareResultEventArgs e)
        {
            if (_onCompareEnd != null)
            {
                _onCompareEnd(this, new CompareInfoEventArgs("Compare finished!"));
            }
        }
        /// <summary>
        /// A new CompareEventArgs copies the type and name, so subscribers see this worker, not the
        /// DatabaseCompare, as the sender.
        /// </summary>
        private void CompareHandler(object sender, CompareEventArgs e)
        {
            if (_onCompare != null)
            {
                _onCompare(this, new CompareEventArgs(e.ObjectType, e.ObjectName));
            }
        }
    }
    #endregion
    #region abstract class FormThread
    /// <summary>
    /// Shows a form modally over a parent form. Start just calls Show, so when this object's Thread
    /// runs it, ShowDialog runs on that thread.
    /// </summary>
    abstract class FormThread : ThreadBase
    {
        protected Form _form;
        protected Form _parentForm;

        public FormThread(Form form, Form parentForm)
        {
            _form = form;
            _parentForm = parentForm;
        }
        public virtual void Show()
        {
            try
            {
                // The parent is made visible and disabled before ShowDialog, which blocks until
                // the status form closes.
                _parentForm.Visible = true;
                _parentForm.Enabled = false;  
                _form.ShowDialog(_parentForm);
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its stack trace kept.
                throw;
            }
        }
        public override void Start()
        {
                this.Show();
        }
        /// <summary>
        /// Each form thread hides its form through the form's own HideForm.
        /// </summary>
        public abstract void Hide();
    }
    #endregion

    #region class StatusFormThread
    class StatusFormThread : FormThread
    {
        public StatusFormThread(FrmItemLoadStatus form, Form parentForm, string title, EventStatusInfoCollection statusInfos) 
            : base(form, parentForm)
        {
        }


        public override void Show()
        {
            try
            {
                // The finally re-enables the parent whether the dialog closed normally or threw,
                // undoing the Enabled = false set in FormThread.Show.
                base.Show();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                _parentForm.Enabled = true;
            }
        }

        /// <summary>
        /// The parent is enabled before the form is told to hide.
        /// </summary>
        public override void Hide()
        {
            _parentForm.Enabled = true;
            ((FrmItemLoadStatus)_form).HideForm();
        }
        public void Init(string title,EventStatusInfoCollection statusInfos)
        {
        }
        /// <summary>
        /// The load worker calls this from its own thread while the UI thread waits for it in Join,
        /// so the update is posted to the form's thread (BeginInvoke, not Invoke).
        /// </summary>
        public void SetEventStatus(string eventStatusId, EventState state, EventResult result)
        {
            if (_form.InvokeRequired)
            {
                // BeginInvoke queues this same method on the form's thread and returns at once;
                // there InvokeRequired is false, so the second call reaches SetEventStatusState.
                _form.BeginInvoke(new Action<string, EventState, EventResult>(SetEventStatus), eventStatusId, state, result);
                return;
            }
            ((FrmItemLoadStatus)_form).SetEventStatusState(eventStatusId, state, result);
        }
    }
    #endregion
    #region class CompareFormThread
    /// <summary>
    /// The title reaches the form in the constructor through Init(title, true). Nothing here
    /// switches threads, so each call reaches frmCompareStatus on the calling thread.
    /// </summary>
    class CompareFormThread : FormThread
    {
        public CompareFormThread(frmCompareStatus form, Form parentForm, string title) 
            : base(form, parentForm)
        {
            ((frmCompareStatus)_form).Init(title, true);
        }
        /// <summary>
        /// Unlike StatusFormThread.Hide, this does not re-enable the parent form.
        /// </summary>
        public override void Hide()
        {
            ((frmCompareStatus)_form).HideForm();
        }
        public void Init(string title)
        {
            ((frmCompareStatus)_form).Init(title);
        }
        public void SetCompareStatus(string objectType, string objectName)
        {
            ((frmCompareStatus)_form).SetCompareStatus(objectType, objectName);
        }
		/// <summary>
		/// Overload that sends a plain info line instead of an object type and name.
		/// </summary>
		public void SetCompareStatus(string info)
		{
			((frmCompareStatus)_form).SetCompareStatus(info);
		}
        public void StartCompare(string info)
        {
            ((frmCompareStatus)_form).StartCompare(info);
        }
        public void EndCompare(string info, string errorMessage)
        {
            ((frmCompareStatus)_form).EndCompare(info, errorMessage);
        }
		/// <summary>
		/// Overload that hands the form the exception itself instead of an error message.
		/// </summary>
		public void EndCompare(string info, Exception exception)
		{
			((frmCompareStatus)_form).EndCompare(info, exception);
		}
    }
    #endregion
}
