/*
 * Verifies or deletes one metadata record by id on a background worker, choosing the WCF service
 * client from the generic type argument T. The constructor maps T to one contract client type and
 * its endpoint; Verify and Delete store the Operation and start the worker with the id.
 * _worker_DoWork rebuilds a client of that same type from the stored one's endpoint, then
 * dispatches on _operation and T to the matching typed call, passing
 * ServerAddress.AuthenticationToken. Completion raises OnComplete with only the cancelled flag and
 * any error; no call result is passed back.
 */
namespace EltaTo.IWS.ClientTools.Agent
{
  using System;
  using System.ComponentModel;
  using System.ServiceModel;
  using System.ServiceModel.Channels;
  using Alvotor.Logging;
  using EltaTo.IWS.ClientTools.IWSVideoMetadataServerSvc;

  ///
  /// http://msdn.microsoft.com/en-us/library/ms751508.aspx
  /// http://msdn.microsoft.com/en-us/library/7wc0e9a3.aspx
  /// 
  public class VerifyOrDeleteAgent<T>
  {
    public IWSServerAddress ServerAddress { get; protected set; }

    // Operation //
    private enum Operation { Verify, Delete }

    public delegate void CompleteDelegate(object sender, bool cancelled, Exception error);
    /// <summary>
    /// Handlers are added and removed under _eventLocker; removing null drops all of them at once.
    /// </summary>
    public event CompleteDelegate OnComplete
    {
      add
      {
        lock (_eventLocker)
        {
          _onComplete += value;
        }
      }
      remove
      {
        lock (_eventLocker)
        {
          if (value == null)
          {
            _onComplete = null;
          }
          else
          {
            _onComplete -= value;
          }
        }
      }
    }
    /// <summary>
    /// Invokes a copy of the delegate taken under the lock, so the handler runs without the lock
    /// held; it runs on the context where RunWorkerAsync was called, because BackgroundWorker
    /// raises RunWorkerCompleted there.
    /// </summary>
    protected virtual void NotifyOnComplete(bool cancelled, Exception error)
    {
      CompleteDelegate handler;
      lock (_eventLocker)
      {
        handler = _onComplete;
      }
      if (handler != null) handler(this, cancelled, error);
    }

    protected BackgroundWorker _worker = new BackgroundWorker();
    /// <summary>
    /// Typed only as ICommunicationObject so one field can hold whichever contract client T
    /// selects; DoWork replaces it each run and casts it back to the concrete client before
    /// calling.
    /// </summary>
    protected System.ServiceModel.ICommunicationObject _proxy;
    protected VerifyOrDeleteAgent<T>.CompleteDelegate _onComplete;
    protected object _eventLocker = new object();
    /// <summary>
    /// Written by Verify or Delete before the worker starts and read by DoWork; the IsBusy guard
    /// keeps a second call from changing it during a run.
    /// </summary>
    private Operation _operation;

    // constructor //
    public VerifyOrDeleteAgent(IWSServerAddress serverAddress)
    {
      if (serverAddress == null) { throw new ArgumentNullException("serverAddress"); }
      ServerAddress = serverAddress;

      // Genre //
      if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.GenreRecord))
      {
        _proxy = new GenreContractClient(IWSServerAddress.Binding(), ServerAddress.SvcEP_VideoMetadata_Genre());
      }

      // Participant //
      if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.ParticipantRecord))
      {
        _proxy = new ParticipantContractClient(IWSServerAddress.Binding(), ServerAddress.SvcEP_VideoMetadata_Participant());
      }

      // Series //
      if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.SeriesRecord))
      {
        _proxy = new SeriesContractClient(IWSServerAddress.Binding(), ServerAddress.SvcEP_VideoMetadata_Series());
      }

      // Program //
      if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.ProgramRecord))
      {
        _proxy = new ProgramContractClient(IWSServerAddress.Binding(), ServerAddress.SvcEP_VideoMetadata_Program());
      }

      // Cut //
      if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.CutRecord))
      {
        _proxy = new CutContractClient(IWSServerAddress.Binding(), ServerAddress.SvcEP_VideoMetadata_Cut());
      }

      // Medium //
      if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.MediumRecord))
      {
        _proxy = new MediumContractClient(IWSServerAddress.Binding(), ServerAddress.SvcEP_VideoMetadata_Medium());
      }

      // L1Disc //
      if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.L1DiscRecord))
      {
        _proxy = new L1DiscContractClient(IWSServerAddress.Binding(), ServerAddress.SvcEP_VideoMetadata_L1Disc());
      }
      
      // MediumID //
      if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.MediumIDRecord))
      {
        _proxy = new MediumIDContractClient(IWSServerAddress.Binding(), ServerAddress.SvcEP_VideoMetadata_MediumID());
      }

      // L1DiscID //
      if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.L1DiscIDRecord))
      {
        _proxy = new L1DiscIDContractClient(IWSServerAddress.Binding(), ServerAddress.SvcEP_VideoMetadata_L1DiscID());
      }

      // ToImport //
      if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.ToImportRecord))
      {
        _proxy = new ToImportContractClient(IWSServerAddress.Binding(), ServerAddress.SvcEP_VideoMetadata_ToImport());
      }

      _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
      _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
      _worker.WorkerSupportsCancellation = true;
    }


    // cancel //
    public void Cancel()
    {
      _worker.CancelAsync();
      // Aborting the client is what interrupts a blocking service call: it throws
      // CommunicationObjectAbortedException inside DoWork, which marks the run cancelled.
      // CancelAsync only sets a flag that DoWork does not read.
      _proxy.Abort();
    }

    // Verify //
    public void Verify(long id)
    {
      // The busy check comes before _operation is written, so a rejected call cannot change the
      // operation of the run in progress.
      if (_worker.IsBusy) { throw new Exception("Already working!"); }
      _operation = Operation.Verify;
      _worker.RunWorkerAsync(id);
    }

    // Delete //
    public void Delete(long id)
    {
      if (_worker.IsBusy) { throw new Exception("Already working!"); }
      _operation = Operation.Delete;
      _worker.RunWorkerAsync(id);
    }

    private void _worker_DoWork(object sender, DoWorkEventArgs e)
    {
      // The id arrives boxed as object from RunWorkerAsync and is unboxed as long.
      long id = (long)e.Argument;
      e.Result = null;
      // A closed or aborted client cannot be used again, so every call gets a new client of the
      // same type for the same endpoint.
      System.ServiceModel.Description.ServiceEndpoint endpoint = (System.ServiceModel.Description.ServiceEndpoint)_proxy.GetType().GetProperty("Endpoint").GetValue(_proxy, null);
      _proxy = (ICommunicationObject)Activator.CreateInstance(_proxy.GetType(), endpoint.Binding, endpoint.Address);
      try
      {
        // The switch picks the operation and the type checks inside each case pick the service;
        // for a given T at most one check matches.
        switch (_operation)
        {
          case Operation.Verify:

            // Genre //
            if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.GenreRecord))
            {
              ((GenreContractClient)_proxy).Genre_Verify(ServerAddress.AuthenticationToken, id);
            }

            // Participant //
            if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.ParticipantRecord))
            {
              ((ParticipantContractClient)_proxy).Participant_Verify(ServerAddress.AuthenticationToken, id);
            }

            // Series //
            if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.SeriesRecord))
            {
              ((SeriesContractClient)_proxy).Series_Verify(ServerAddress.AuthenticationToken, id);
            }

            // Program //
            if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.ProgramRecord))
            {
              ((ProgramContractClient)_proxy).Program_Verify(ServerAddress.AuthenticationToken, id);
            }

            // Cut //
            if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.CutRecord))
            {
              ((CutContractClient)_proxy).Cut_Verify(ServerAddress.AuthenticationToken, id);
            }

            // Medium //
            if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.MediumRecord))
            {
              ((MediumContractClient)_proxy).Medium_Verify(ServerAddress.AuthenticationToken, id);
            }

            // L1Disc //
            if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.L1DiscRecord))
            {
              ((L1DiscContractClient)_proxy).L1Disc_Verify(ServerAddress.AuthenticationToken, id);
            }

            break;

          case Operation.Delete:

            // Genre //
            if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.GenreRecord))
            {
              ((GenreContractClient)_proxy).Genre_Delete(ServerAddress.AuthenticationToken, id);
            }

            // Participant //
            if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.ParticipantRecord))
            {
              ((ParticipantContractClient)_proxy).Participant_Delete(ServerAddress.AuthenticationToken, id);
            }

            // Series //
            if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.SeriesRecord))
            {
              ((SeriesContractClient)_proxy).Series_Delete(ServerAddress.AuthenticationToken, id);
            }

            // Program //
            if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.ProgramRecord))
            {
              ((ProgramContractClient)_proxy).Program_Delete(ServerAddress.AuthenticationToken, id);
            }

            // Cut //
            if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.CutRecord))
            {
              ((CutContractClient)_proxy).Cut_Delete(ServerAddress.AuthenticationToken, id);
            }

            // Medium //
            if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.MediumRecord))
            {
              ((MediumContractClient)_proxy).Medium_Delete(ServerAddress.AuthenticationToken, id);
            }

            // L1Disc //
            if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.L1DiscRecord))
            {
              ((L1DiscContractClient)_proxy).L1Disc_Delete(ServerAddress.AuthenticationToken, id);
            }

            // MediumID //
            if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.MediumIDRecord))
            {
              ((MediumIDContractClient)_proxy).MediumID_Delete(ServerAddress.AuthenticationToken, id);
            }

            // L1DiscID //
            if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.L1DiscIDRecord))
            {
              ((L1DiscIDContractClient)_proxy).L1DiscID_Delete(ServerAddress.AuthenticationToken, id);
            }

            // ToImport //
            if (typeof(T) == typeof(EltaTo.IWS.VideoMetadata.Database.Data.ToImportRecord))
            {
              ((ToImportContractClient)_proxy).ToImport_Delete(ServerAddress.AuthenticationToken, id);
            }

            break;
        }
      }
      catch (Exception exception)
      {
        // if the call was aborted because of a cancellation - don't forget to set e.Cancel to true
        if (exception is CommunicationObjectAbortedException)
        {
          // Setting e.Cancel makes RunWorkerCompleted report Cancelled as true with no error.
          e.Cancel = true;
        }
        else
        {
          // Other exceptions leave DoWork and reach _worker_RunWorkerCompleted as e.Error.
          throw (exception);
        }
      }
      finally
      {
        // Close throws on a faulted channel, so a faulted client is aborted instead; either way it
        // is not reused, since the next run builds a new one.
        if (_proxy.State == CommunicationState.Faulted)
        {
          _proxy.Abort();
        }
        else
        {
          _proxy.Close();
        }
      }
    }

    // _worker_RunWorkerCompleted //
    private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Forwards the worker's outcome unchanged; a run that neither failed nor was cancelled
      // reports false and null.
      NotifyOnComplete(e.Cancelled, e.Error);
    }
  }
}
