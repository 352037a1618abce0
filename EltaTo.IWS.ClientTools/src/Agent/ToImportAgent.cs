/*
 * Runs one import-request call at a time against the ToImport service on a BackgroundWorker and
 * reports the outcome through OnComplete. CheckAlreadyRequested and MakeRequest pack their
 * arguments into a RequestParameters, and the constructor chosen fixes its Operation.
 * _worker_DoWork builds a fresh client, calls ToImport_Find or ToImport_Add, and wraps the
 * returned record in a Result. _worker_RunWorkerCompleted unwraps that record and raises
 * OnComplete with the cancelled flag and any error.
 */
namespace EltaTo.IWS.ClientTools.Agent
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.ServiceModel;
  using System.ServiceModel.Channels;
  using Alvotor.Logging;
  using EltaTo.IWS.ClientTools.IWSVideoMetadataServerSvc;
  using EltaTo.IWS.VideoMetadata.Database.Data;

  public class ToImportAgent
  {
    public IWSServerAddress ServerAddress { get; protected set; }

    /// <summary>
    /// Set by the RequestParameters constructor that was used, and decides which service call
    /// _worker_DoWork makes.
    /// </summary>
    private enum Operation { AlreadyRequested, RequestNew }

    public delegate void CompleteDelegate(object sender, ToImportRecord toImport, bool cancelled, Exception error);
    /// <summary>
    /// Handlers are added and removed under _eventLocker; removing null clears every handler at
    /// once instead of removing one.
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
    /// The delegate is copied under the lock and invoked outside it, so a handler can unsubscribe
    /// without deadlocking. BackgroundWorker raises RunWorkerCompleted on the context captured by
    /// RunWorkerAsync, so handlers run there.
    /// </summary>
    protected virtual void NotifyOnComplete(ToImportRecord toImport, bool cancelled, Exception error)
    {
      CompleteDelegate handler;
      lock (_eventLocker)
      {
        handler = _onComplete;
      }
      if (handler != null) handler(this, toImport, cancelled, error);
    }

    protected BackgroundWorker _worker = new BackgroundWorker();
    /// <summary>
    /// Replaced by a new client at the start of every run; the one built in the constructor only
    /// gives Cancel something to abort before the first run.
    /// </summary>
    protected ToImportContractClient _proxy;
    protected ToImportAgent.CompleteDelegate _onComplete;
    protected object _eventLocker = new object();

    // constructor //
    public ToImportAgent(IWSServerAddress serverAddress)
    {
      if (serverAddress == null) { throw new ArgumentNullException("serverAddress"); }
      ServerAddress = serverAddress;
      _proxy = new ToImportContractClient(IWSServerAddress.Binding(), ServerAddress.SvcEP_VideoMetadata_ToImport());
      _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
      _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
      _worker.WorkerSupportsCancellation = true;
    }

    // cancel //
    public void Cancel()
    {
      _worker.CancelAsync();
      // Aborting the client makes a call blocked in _worker_DoWork throw
      // CommunicationObjectAbortedException, which becomes a cancelled result; CancelAsync alone
      // would not interrupt that call, since DoWork does not poll CancellationPending.
      _proxy.Abort();
    }

    // CheckAlreadyRequested //
    public void CheckAlreadyRequested(string token, EltaTo.Media.Generic.MediumKind kind, List<EltaTo.IWS.VideoMetadata.Database.Data.Base.BaseIDRecord> ids)
    {
      // One request per agent at a time; a second call while the worker runs throws instead of
      // queuing.
      if (_worker.IsBusy) { throw new Exception("Already working!"); }
      _worker.RunWorkerAsync(new RequestParameters(token, kind, ids));
    }

    // MakeRequest //
    public void MakeRequest(string token, ToImportRecord toImport)
    {
      if (_worker.IsBusy) { throw new Exception("Already working!"); }
      _worker.RunWorkerAsync(new RequestParameters(token, toImport));
    }

    // _worker_DoWork //
    private void _worker_DoWork(object sender, DoWorkEventArgs e)
    {
      RequestParameters parameters = e.Argument as RequestParameters;
      if (parameters == null) { return; }
      e.Result = null;
      // A closed or aborted proxy cannot be used again, so every call gets a new one.
      _proxy = new ToImportContractClient(IWSServerAddress.Binding(), ServerAddress.SvcEP_VideoMetadata_ToImport());
      try
      {
        switch (parameters.Operation)
        {
          case Operation.AlreadyRequested:

            string identifierUPC = "";
            string identifierEAN = "";
            string identifierASIN = "";

            // Keeps the last identifier seen of each kind: for IDs [UPC a, EAN b, UPC c] this
            // sends UPC c, EAN b and an empty ASIN. A null ids list throws here and arrives as the
            // error in OnComplete.
            foreach (var id in parameters.IDs)
            {
              if (id.Kind == EltaTo.Media.Video.DiscIDKind.UPC)
              {
                identifierUPC = id.Identifier;
              }
              if (id.Kind == EltaTo.Media.Video.DiscIDKind.EAN)
              {
                identifierEAN = id.Identifier;
              }
              if (id.Kind == EltaTo.Media.Video.DiscIDKind.ASIN)
              {
                identifierASIN = id.Identifier;
              }
            }

            var result = _proxy.ToImport_Find(parameters.Token, parameters.Kind, identifierUPC, identifierEAN, identifierASIN);
            e.Result = new Result(ServerAddress, parameters.Operation, result);

            break;
          case Operation.RequestNew:

            var newToImport = _proxy.ToImport_Add(parameters.Token, parameters.ToImport);
            e.Result = new Result(ServerAddress, parameters.Operation, newToImport);

            break;
        }
      }
      catch (Exception exception)
      {
        // if the call was aborted because of a cancellation - don't forget to set e.Cancel to true
        if (exception is CommunicationObjectAbortedException)
        {
          e.Cancel = true;
        }
        else
        {
          // Any other failure leaves DoWork; BackgroundWorker catches it and hands it to
          // _worker_RunWorkerCompleted as e.Error.
          throw (exception);
        }
      }
      finally
      {
        // Close throws on a faulted channel, so a faulted client is aborted instead.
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
      Result result = null;
      try
      {
        // Reading e.Result throws when the run was cancelled or failed, so the cast is guarded and
        // both cases fall through to the null branch.
        result = (Result)e.Result;
      }
      catch { }
      if (result == null)
      {
        // Cancelled and failed runs report no record, only the flag and the error.
        NotifyOnComplete(null, e.Cancelled, e.Error);
        return;
      }

      NotifyOnComplete(result.ToImport, e.Cancelled, e.Error);
    }

    // RequestParameters //
    private class RequestParameters
    {
      public ToImportAgent.Operation Operation { get; private set; }
      public string Token { get { return _token; } private set { _token = value; } }
      public EltaTo.Media.Generic.MediumKind Kind { get; private set; }
      public List<EltaTo.IWS.VideoMetadata.Database.Data.Base.BaseIDRecord> IDs { get; private set; }
      public ToImportRecord ToImport { get; private set; }
      private string _token = "";

      public RequestParameters(string token, EltaTo.Media.Generic.MediumKind kind, List<EltaTo.IWS.VideoMetadata.Database.Data.Base.BaseIDRecord> ids)
      {
        Operation = Operation.AlreadyRequested;
        Token = token;
        Kind = kind;
        IDs = ids;
      }

      public RequestParameters(string token, ToImportRecord toImport)
      {
        Operation = Operation.RequestNew;
        Token = token;
        ToImport = toImport;
      }
    }

    // Result //
    private class Result
    {
      public IWSServerAddress ServerAddress { get; private set; }
      public ToImportAgent.Operation Operation { get; private set; }
      public ToImportRecord ToImport { get; private set; }

      public Result(IWSServerAddress serverAddress, ToImportAgent.Operation operation, ToImportRecord toImport)
      {
        ServerAddress = serverAddress;
        Operation = operation;
        ToImport = toImport;
      }
    }
  }
}
