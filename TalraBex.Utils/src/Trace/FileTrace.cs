using TalraBex.ConfigLibrary;
using System;
using System.IO;

namespace TalraBex.Utils.Trace
{
  /// <summary>
  /// Appends trace text to a file. After any file error all output goes to the console for the rest
  /// of this object's life.
  /// </summary>
  class FileTrace : BaseTrace
  {
    private StreamWriter mStreamWriter;

    private bool mOutputToFile = true;

    /// <summary>
    /// Default class constructor. Attempt to set up output file stream.
    /// </summary>
    public FileTrace()
      : base()
    {
      // The filename is read even when tracing is off, but the file is only opened when the level
      // at construction is above None.
      string lFilename = Config.Instance.ReadString(TRACE_OUTPUT_FILENAME_TAG, TRACE_SECTION, TRACE_DEFAULT_FILENAME, false);
      try {
        // Don't even try to setup the file if tracing not enabled.
        if (mInstanceTraceLevel > eTraceLevel.None) {
          // When the level is None here, no writer is created. If Dynamic mode later raises the
          // level, the first Write throws on the missing writer, is caught there, and switches
          // output to the console.
          SetUpFile(lFilename);
        }
      }
      catch (Exception) {
        // Well if all that didn't work, we will resort to console output.
        mOutputToFile = false;
      }
    }

    /// <summary>
    /// Class destructor. 
    /// </summary>
    ~FileTrace()
    {
      // This runs on the finalizer thread; exceptions are swallowed because one escaping a
      // finalizer would end the process.
      try {
        if ((mStreamWriter != null) && (mStreamWriter.BaseStream != null)) {
          mStreamWriter.Flush();
          mStreamWriter.Close();
        }
      }
      catch (Exception) {
        // No need to do anything here really. We tried to clean up.
      }
    }

    /// <summary>
    /// Flush and close the output file stream.
    /// </summary>
    public override void Close()
    {
      if (mStreamWriter != null) {
        mStreamWriter.Flush();
        mStreamWriter.Close();
      }
      base.Close();
    }

    /// <summary>
    /// Force output to disk
    /// </summary>
    public override void Flush()
    {
      if (mStreamWriter != null) {
        mStreamWriter.Flush();
      }
      base.Flush();
    }

    /// <summary>
    /// Open the output file for appending.
    /// </summary>
    /// <param name="xiFilename"></param>
    private void SetUpFile(string xiFilename)
    {
      FileInfo lFileInfo = new FileInfo(xiFilename);
      DirectoryInfo lDirectoryInfo = lFileInfo.Directory;

      // Check to see if the directory or filename given in Config Settings exists
      FileStream lFileStream;
      // The directory is created only when neither the file nor its directory exists.
      if (!(lFileInfo.Exists) && !(lDirectoryInfo.Exists)) {
        // If it doesn't exist, and thus its directory also not exist, create directory
        lDirectoryInfo.Create();
      }
      try {
        // FileShare.None makes a second writer on the same path fail, which sends that writer to
        // the timestamp-named file below.
        lFileStream = new FileStream(xiFilename, FileMode.Append, FileAccess.Write, FileShare.None);
        mStreamWriter = new StreamWriter(lFileStream);
      }
      catch {
        // The alternative name prefixes the original file name with a
        // day-month-year_hour-minute-second stamp in the same directory. If this also fails, the
        // exception reaches the constructor, which switches to console output.
        lFileStream = new FileStream(Path.Combine(lFileInfo.DirectoryName, DateTime.Now.ToString("ddMMyyyy_hhmmss") + "-" + lFileInfo.Name), FileMode.Append, FileAccess.Write, FileShare.None);
        mStreamWriter = new StreamWriter(lFileStream);
      }
    }

    /// <summary>
    /// Write a message to the current trace output.
    /// </summary>
    /// <param name="xiTraceLevel">Current trace level configuration</param>
    /// <param name="xiText">Text to log.</param>
    public override void Write(eTraceLevel xiTraceLevel, string xiText)
    {
      if (ShouldWriteOutput(xiTraceLevel)) {
        string lOutput = FormatOutput(xiText);
        if (mOutputToFile) {
          try {
            mStreamWriter.Write(lOutput);
            // The flush setting is read on every write, so it can be changed while running.
            if (Config.Instance.ReadBool(TRACE_FLUSH_EACH_WRITE, TRACE_SECTION, false)) {
              mStreamWriter.Flush();
            }
          }
          catch (Exception) {
            // Something went wrong, but we should try to still output text.
            mOutputToFile = false;
            System.Console.Write(lOutput);
          }
        }
        else {
          System.Console.Write(lOutput);
        }
      }
    }
  }

}
