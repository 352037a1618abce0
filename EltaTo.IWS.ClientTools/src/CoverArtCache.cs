/*
 * Keeps cover art images as files named by their trimmed MD5 plus .jpg in one folder, and
 * downloads missing ones on a single background thread. GetFileInfo returns a cached non-empty
 * file at once; otherwise it queues a request, wakes the thread through the AutoResetEvent and
 * returns null. DoWork handles one request at a time, downloads into the target file, and raises
 * OnCoverArtAvailable from that thread when the file exists afterwards. The queue is shared by
 * callers and the thread and is touched only under its own lock.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Alvotor.Logging;
using Alvotor.Utilities.Extensions;

namespace EltaTo.IWS.ClientTools
{
  /// <summary>
  /// Image cache for Cover Arts.
  /// </summary>
  public class CoverArtCache
  {
    // private variables //
    private Thread _thread;
    /// <summary>
    /// Created signaled, so the thread's first wait returns at once. Several sets before a wait
    /// collapse into one wake-up, which is enough because DoWork empties the queue before it waits
    /// again.
    /// </summary>
    private AutoResetEvent _are;
    private DirectoryInfo _folder;

    // public properies //
    public DirectoryInfo Folder
    {
      get { return _folder; }
      // A null folder is allowed and makes Clear and GetFileInfo return early. Otherwise a missing
      // folder is created, and an ArgumentException is thrown if it still does not exist.
      private set
      {
        _folder = value;
        if (_folder == null) return;
        if (!_folder.ReallyExists()) { _folder.Create(); }
        if (!_folder.ReallyExists()) { throw new ArgumentException("Unable to create art cache folder."); }
      }
    }

    public delegate void CoverArtAvailableDelegate(object sender, string md5, FileInfo location);
    public event CoverArtAvailableDelegate OnCoverArtAvailable
    {
      add
      {
        lock (_eventLocker)
        {
          _onCoverArtAvailable += value;
        }
      }
      remove
      {
        lock (_eventLocker)
        {
          if (value == null)
          {
            _onCoverArtAvailable = null;
          }
          else
          {
            _onCoverArtAvailable -= value;
          }
        }
      }
    }
    protected CoverArtAvailableDelegate _onCoverArtAvailable;
    /// <summary>
    /// Skips empty md5 values; the handler runs outside the lock and on the cache thread, so
    /// subscribers that touch UI have to marshal the call themselves.
    /// </summary>
    protected virtual void NotifyOnCoverArtAvailable(string md5, FileInfo location)
    {
      if (string.IsNullOrEmpty(md5)) return;

      CoverArtAvailableDelegate handler;
      lock (_eventLocker)
      {
        handler = _onCoverArtAvailable;
      }
      if (handler != null) handler(this, md5, location);
    }

    private class RequestParameters
    {
      private string _md5 = "";
      public IWSServerAddress ServerAddress { get; private set; }
      public string MD5
      {
        get { return _md5; }
        private set { _md5 = value; }
      }
      public FileInfo Location { get; private set; }

      public RequestParameters(IWSServerAddress serverAddress, string md5, FileInfo location)
      {
        ServerAddress = serverAddress;
        MD5 = md5;
        Location = location;
      }

      public bool IsValid()
      {
        if (ServerAddress == null) return false;
        if (string.IsNullOrEmpty(ServerAddress.IPAddress)) return false;
        if (string.IsNullOrEmpty(MD5)) return false;
        if (Location == null) return false;
        return true;
      }

      /// <summary>
      /// Requests are equal when their MD5 matches, whatever the server or location, so
      /// Queue.Contains merges two pending requests for one image into the first one queued.
      /// GetHashCode hashes the same MD5 string to stay consistent with this.
      /// </summary>
      public override bool Equals(object obj)
      {
        if (obj == null) return false;
        if (!(obj is RequestParameters)) return false;
        RequestParameters o = (RequestParameters)obj;
        if (o.MD5 == MD5) return true;
        return false;
      }

      public override int GetHashCode()
      {
        StringBuilder s = new StringBuilder();
        s.Append(MD5);
        return s.ToString().GetHashCode();
      }
    }
    private Queue<RequestParameters> _queue = new Queue<RequestParameters>();

    // Logging //
    protected object _eventLocker = new object();
    private LogMessageSource _logSource = new LogMessageSource("IWS Client", "CoverArtCache");
    public LogMessageSource LogSource { get { return _logSource; } set { _logSource = value; } }
    //
    public LogLevel _logFilter = LogLevel.Info;
    public LogLevel LogFilter { get { return _logFilter; } set { _logFilter = value; } }
    //
    protected void Log(string message, LogLevel level = LogLevel.Debug)
    {
      if (level < _logFilter) return;
      Logger.GetInstance().Log(new LogMessage(_logSource, message, level));
    }


    // constructor //
    public CoverArtCache(DirectoryInfo rootFolder)
    {
      Folder = rootFolder;

      _are = new AutoResetEvent(true);
      _thread = new Thread(new ThreadStart(DoWork));
      _thread.IsBackground = true;
      _thread.Name = "Cover Art Cache";
      _thread.Priority = ThreadPriority.BelowNormal;
      _thread.Start();
    }

    // Clear //
    public void Clear()
    {
      if (Folder == null) return;
      // This deletes the folder and its contents recursively, then creates it again empty.
      Folder.Delete(true);
      Folder.Create();
    }

    // GetFileInfo - will download if not in cache, or if forceRefresh is true //
    public FileInfo GetFileInfo(IWSServerAddress serverAddress, string md5, bool forceRefresh = false)
    {
      if (string.IsNullOrEmpty(md5)) return null;
      if (Folder == null) { return null; }
      string strippedMD5 = md5.Trim();
      FileInfo info = Folder.GetFileInfo(strippedMD5 + ".jpg");
      // A zero-length file counts as missing and is downloaded again; forceRefresh downloads even
      // a good file, which is then overwritten in place.
      if (info.Exists && (info.Length > 0) && !forceRefresh) { return info; }
      // The server is checked only once a download is needed, so a cache hit works with a null
      // serverAddress.
      if (serverAddress == null)
      {
        throw new ArgumentNullException("ServerAddress is required");
      }
      if (string.IsNullOrEmpty(serverAddress.IPAddress))
      {
        throw new ArgumentNullException("ServerAddress.IPAddress is required");
      }
      RequestParameters request = new RequestParameters(serverAddress, strippedMD5, info);
      lock (_queue)
      {
        // Only a request still waiting in the queue is merged; once the thread has dequeued it,
        // the same MD5 can be queued again.
        if (!_queue.Contains(request))
        {
          _queue.Enqueue(request);
        }
        _are.Set();
      }
      return null;
    }

    // DoWork //
    private void DoWork()
    {
      try
      {
        while (true)
        {
          RequestParameters parameters = null;

          lock (_queue)
          {
            if (_queue.Count > 0)
            {
              parameters = _queue.Dequeue();
            }
          }
          // Waits only when the queue was empty; after waking, parameters is still null, so the
          // loop comes round and dequeues.
          if (parameters == null) { _are.WaitOne(); }

          if (parameters != null)
          {
            if (parameters.IsValid())
            {
              using (WebClient client = new WebClient())
              {
                try
                {
                  StringBuilder url = new StringBuilder();
                  url.Append("http://");
                  url.Append(parameters.ServerAddress.IPAddress);
                  url.Append(":");
                  // With a numeric Port of 8000, the art is fetched from port 8001.
                  url.Append(parameters.ServerAddress.Port + 1);
                  url.Append("/iws/metadata/video/art");
                  url.Append("?md5=");
                  url.Append(parameters.MD5);
                  client.DownloadFile(url.ToString(), parameters.Location.FullName);
                  try
                  {
                    // Loads and disposes the image only to check that the file decodes; disposing
                    // at once releases the file. A decode failure is logged and the file is kept.
                    using (Image image = Image.FromFile(parameters.Location.FullName))
                    {
                    }
                  }
                  catch (Exception exception)
                  {
                    Log("Unable to decode Cover Art (" + parameters.Location.FullName + "). - " + exception.Message, LogLevel.Warning);
                  }
                }
                catch (Exception exception)
                {
                  Log("Unable to retrieve Cover Art (" + parameters.MD5 + ") from server (" + parameters.ServerAddress.IPAddress + ":" + parameters.ServerAddress.Port.ToString() + ") - " + exception.Message, LogLevel.Warning);
                }
              }
            }
            // Raised whenever a file exists at the location, so after a failed refresh the earlier
            // cached file is still announced.
            if (parameters.Location.ReallyExists()) { NotifyOnCoverArtAvailable(parameters.MD5, parameters.Location); }
          }
        }
      }
      catch (ThreadAbortException t)
      {
        // The loop has no exit of its own; only aborting the thread ends it here.
        Log("Cover Art Cache thread has ended. (" + t.Message + ")", LogLevel.Info);
      }
    }
  }
}
