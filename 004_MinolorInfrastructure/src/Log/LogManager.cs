/*
 * Writes log entries to an XML file in a data directory through one background writer thread. The
 * expected call order is TestLastSuccessfullTermination, which opens logging and picks a new file
 * name, then CreateNew, which starts the writer. Log calls from any thread queue an entry and
 * signal a semaphore, and the writer takes one entry per signal and appends it as an Event
 * element. SuccessfullTermination closes logging, wakes the writer once more and waits until it
 * appends a lone NUL line, the marker the start-up check looks for at the next run. A mutex keeps
 * the writer's appends, that check and SaveLogFile from using the file at the same time.
 */
using Minolor.Infrastructure.Threads;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;

namespace Minolor.Infrastructure.Log
{
    public static class LogManager
    {
        /// <summary>
        /// One queued entry. The writer turns each field into a child element of Event, turning the
        /// enums into text with ToString.
        /// </summary>
        public class LogEntity
        {
            public LogSender sender;
            public string message;
            public LogType type;
            public LoggedFor loggedFor;
            public string time;
        }

        /// <summary>
        /// logEvent handlers run on the thread that calls Log, for every call made while logging is
        /// open, including calls whose entry was dropped at the queue cap.
        /// </summary>
        public delegate void LogDelegate(string time, LogSender sender, string message, LogType type, LoggedFor loggedFor);
        public static LogDelegate logEvent;
        /// <summary>
        /// Empty until TestLastSuccessfullTermination sets it, so that method must run before
        /// CreateNew opens the file.
        /// </summary>
        private static string fileName = "";

        /// <summary>
        /// True lets Log queue entries; false makes the writer stop once it finds the queue empty.
        /// TestLastSuccessfullTermination sets it, and SuccessfullTermination and the writer's exit
        /// clear it.
        /// </summary>
        private static bool _firstLog = false;

        /// <summary>
        /// Serializes the writer's normal appends, the last-line read at start-up and the copy in
        /// SaveLogFile.
        /// </summary>
        private static Mutex FileMutex = new Mutex();

        /// <summary>
        /// Starts at zero, so the writer blocks until the first signal. It receives one release per
        /// Log call made while open, plus one from SuccessfullTermination.
        /// </summary>
        private static Semaphore messages = new Semaphore(0, Int32.MaxValue);

        // Queue of Logs
        private static volatile Queue<LogEntity> _messageQueue = new Queue<LogEntity>();

        // The writer that CreateNew starts, which SuccessfullTermination waits for.
        private static Thread writerThread;

        /// <summary>
        /// Creates the writer through ThreadManager, so the thread is registered there and named
        /// after the caller. It is kept in writerThread for SuccessfullTermination to join.
        /// </summary>
        public static void CreateNew()
        {
            writerThread = ThreadManager.NewThread(
                delegate ()
                {
                    try
                    {
                        Thread.CurrentThread.Priority = ThreadPriority.BelowNormal;
                        // Opens the file in append mode, which creates it if it is missing. The
                        // XML declaration and a blank line are written once per start, before any
                        // Event line.
                        using (StreamWriter fileWriter = new StreamWriter(LogManager.fileName, true, System.Text.Encoding.UTF8))
                        {
                            using (XmlTextWriter writer = new XmlTextWriter(fileWriter))
                            {
                                writer.WriteStartDocument();
                                fileWriter.WriteLine("");
                            }
                        }

                        while (true)
                        {
                            try
                            {
                                // Blocks until a signal, and each signal handles at most one
                                // entry. A signal that finds nothing queued comes from
                                // SuccessfullTermination or from a Log call whose entry was
                                // dropped at the cap.
                                messages.WaitOne();
                                if (_messageQueue.Count > 0)
                                {
                                    LogEntity entity;
                                    lock (_messageQueue)
                                    {
                                        // Dequeues under the same lock Log enqueues under, because
                                        // Queue is not thread-safe.
                                        entity = _messageQueue.Dequeue();
                                    }
                                    if (entity != null)
                                    {
                                        // Renders the entry into a string first, so the mutex is
                                        // held only for a single append. No root element is
                                        // written, so the file is a declaration followed by
                                        // sibling Event elements, one per line.
                                        StringBuilder sb = new StringBuilder();
                                        using (StringWriter fileXmlWriter = new StringWriter(sb))
                                        {
                                            using (XmlTextWriter writer = new XmlTextWriter(fileXmlWriter))
                                            {
                                                writer.WriteStartElement("Event");
                                                writer.WriteElementString("Time", entity.time);
                                                writer.WriteElementString("Sender", entity.sender.ToString());
                                                writer.WriteElementString("Type", entity.type.ToString());
                                                writer.WriteElementString("Message", entity.message);
                                                writer.WriteElementString("LogedFor", entity.loggedFor.ToString());
                                                writer.WriteEndElement();
                                            }
                                        }

                                        FileMutex.WaitOne();
                                        try
                                        {
                                            File.AppendAllText(LogManager.fileName, sb + Environment.NewLine, System.Text.Encoding.UTF8);
                                        }
                                        finally
                                        {
                                            FileMutex.ReleaseMutex();
                                        }
                                    }
                                }
                                else
                                {
                                    // An empty queue with logging closed means every queued entry
                                    // is written. The NUL marker is appended with no newline after
                                    // it, so at the next start-up it is the last line read, and
                                    // the writer stops.
                                    if (_firstLog == false)
                                    {
                                        File.AppendAllText(LogManager.fileName, "\0");
                                        break;
                                    }
                                }
                            }
                            catch (ThreadAbortException e)
                            {
                                // Rethrowing sends an abort to the outer handler, which ends the
                                // thread quietly. Otherwise the generic handler below would log it
                                // and keep looping.
                                throw e;
                            }
                            catch (Exception e)
                            {
                                // A failure on one entry is written straight to the file as a
                                // CriticalError event, and the loop goes on to the next signal.
                                LogEntity entity = new LogEntity();
                                entity.time = DateTime.Now.ToString();
                                entity.sender = LogSender.MinolorClient;
                                entity.type = LogType.CriticalError;
                                entity.message = "Exception occured in LogManager Thread. " + e.ToString();
                                entity.loggedFor = LoggedFor.Programmer;
                                StringBuilder sb = new StringBuilder();
                                using (StringWriter fileXmlWriter = new StringWriter(sb))
                                {
                                    using (XmlTextWriter writer = new XmlTextWriter(fileXmlWriter))
                                    {
                                        writer.WriteStartElement("Event");
                                        writer.WriteElementString("Time", entity.time);
                                        writer.WriteElementString("Sender", entity.sender.ToString());
                                        writer.WriteElementString("Type", entity.type.ToString());
                                        writer.WriteElementString("Message", entity.message);
                                        writer.WriteElementString("LogedFor", entity.loggedFor.ToString());
                                        writer.WriteEndElement();
                                    }
                                }
                                File.AppendAllText(LogManager.fileName, sb.ToString() + Environment.NewLine, System.Text.Encoding.UTF8);
                            }
                        }
                    }
                    catch (ThreadAbortException)
                    {
                    }
                    catch (Exception e)
                    {
                        // A failure outside the loop, such as opening the file, is written as a
                        // CriticalError event, and the thread then ends.
                        LogEntity entity = new LogEntity();
                        entity.time = DateTime.Now.ToString();
                        entity.sender = LogSender.MinolorClient;
                        entity.type = LogType.CriticalError;
                        entity.message = "Exception occured in LogManager Thread. " + e.ToString();
                        entity.loggedFor = LoggedFor.Programmer;
                        StringBuilder sb = new StringBuilder();
                        using (StringWriter fileXmlWriter = new StringWriter(sb))
                        {
                            using (XmlTextWriter writer = new XmlTextWriter(fileXmlWriter))
                            {
                                writer.WriteStartElement("Event");
                                writer.WriteElementString("Time", entity.time);
                                writer.WriteElementString("Sender", entity.sender.ToString());
                                writer.WriteElementString("Type", entity.type.ToString());
                                writer.WriteElementString("Message", entity.message);
                                writer.WriteElementString("LogedFor", entity.loggedFor.ToString());
                                writer.WriteEndElement();
                            }
                        }
                        File.AppendAllText(LogManager.fileName, sb.ToString() + Environment.NewLine, System.Text.Encoding.UTF8);

                    }
                    finally
                    {
                        // Once the writer has ended for any reason, Log stops queuing entries that
                        // nothing would write.
                        _firstLog = false;
                    }
                }, null);
            writerThread.Start();
        }

        /// <summary>
        /// Clears the flag before releasing, so the extra signal, counted after the signals of
        /// entries already queued, finds an empty queue and makes the writer append the marker and
        /// stop.
        /// </summary>
        public static void SuccessfullTermination()
        {
            _firstLog = false;
            messages.Release();
            // Returns once the writer has written the queued entries and the end marker, so the
            // threads that are aborted after it do not cut them off.
            writerThread?.Join();
        }

        /// <summary>
        /// Does the same as Log: the entry is queued on the caller's thread, and only the file
        /// write happens on the writer thread.
        /// </summary>
        public static void LogAsync(LogSender sender, string message, LogType type = LogType.Info, LoggedFor loggedFor = LoggedFor.Programmer)
        {
            Log(sender, message, type, loggedFor);
        }

        /// <summary>
        /// Queues an entry only while logging is open. Otherwise the call does nothing, not even
        /// the logEvent notification.
        /// </summary>
        public static void Log(LogSender sender, string message, LogType type = LogType.Info, LoggedFor loggedFor = LoggedFor.Programmer)
        {
            // Takes the time on the caller's thread, so it records when Log was called, not when
            // the line was written. The four digits after the plus sign are ten-thousandths of a
            // second.
            string time = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss+ffff");
            if (_firstLog) //Prevent Logs until Log File was created
            {
                try
                {
                    lock (_messageQueue)
                    {
                        // Caps the queue at 1000 entries. Further entries are dropped until the
                        // writer catches up, but the semaphore is still released below.
                        if (_messageQueue.Count < 1000)
                        {
                            _messageQueue.Enqueue(new LogEntity() { time = time, type = type, sender = sender, message = message, loggedFor = loggedFor });
                        }
                    }
                    messages.Release();
                }
                catch (Exception e){
                    // LogException calls back into Log, which again only queues.
                    LogException(e);
                }

                if (logEvent != null)
                {
                    logEvent.Invoke(time, sender, message, type, loggedFor);
                }
            }
        }

        /// <summary>
        /// Returns false when the newest .xml file does not end with the NUL marker, which means
        /// the previous run did not end through SuccessfullTermination. Returns true when the
        /// marker is there or the directory has no .xml file. In every case it opens logging,
        /// prunes old files and sets the new file name.
        /// </summary>
        public static bool TestLastSuccessfullTermination(string DataDirectory)
        {
            string[] logfiles = null;
            try
            {
                _firstLog = true;
                logfiles = Directory.GetFiles(DataDirectory, "*.xml", SearchOption.TopDirectoryOnly);
                if (logfiles.Length != 0)
                {
                    // Sorting by path puts SHLog_yyyyMMddHHmmss names in time order, so the last
                    // path is the newest.
                    Array.Sort(logfiles);
                    LogManager.fileName = logfiles[logfiles.Length - 1];
                    string lastLine = null;
                    FileMutex.WaitOne();
                    try
                    {
                        using (StreamReader logReader = new StreamReader(LogManager.fileName, System.Text.Encoding.UTF8))
                        {
                            // Reads the whole file and keeps only its last line. An empty file
                            // leaves lastLine null, which counts as not terminated.
                            while (!logReader.EndOfStream)
                            {
                                lastLine = logReader.ReadLine();
                            }
                        }
                    }
                    finally
                    {
                        FileMutex.ReleaseMutex();
                    }

                    if (lastLine != "\0")
                    {
                        return false;
                    }
                }
                return true;
            }
            finally
            {
                // Deletes all but the last three paths in sorted order. With five files, indices 0
                // and 1 are deleted and 2 to 4 stay; with three or fewer, nothing is deleted.
                if (logfiles != null)
                {
                    for (int i = 0; i < logfiles.Length - 3; i++)
                    {
                        File.Delete(logfiles[i]);
                    }
                }

                // The new name carries the current time to the second, so it sorts after the files
                // found here. The file itself is created later by CreateNew.
                LogManager.fileName = DataDirectory + @"\SHLog_" + DateTime.Now.ToString(@"yyyyMMddHHmmss") + @".xml";
            }
        }

        /// <summary>
        /// Matches on the exact message text. The first message is dropped, the second is logged as
        /// a Warning with only its message, and any other exception is logged as an Error with its
        /// full ToString, stack trace included.
        /// </summary>
        public static void LogException(Exception ex)
        {
            switch (ex.Message)
            {
                case "Unable to read beyond the end of the stream.":
                    return;
                case "MTA cannot run this object":
                    Log(LogSender.VidyoPortal, ex.Message, LogType.Warning, LoggedFor.Programmer);
                    return;
            }
            Log(LogSender.VidyoPortal, ex.ToString(), LogType.Error, LoggedFor.Programmer);
        }


        /// <summary>
        /// Replaces the target with a copy of the current log; File.Delete does nothing when the
        /// target is missing. Holding the mutex keeps the writer's normal appends out until the
        /// copy completes.
        /// </summary>
        public static void SaveLogFile(string fileName)
        {
            FileMutex.WaitOne();
            try
            {
                File.Delete(fileName);
                File.Copy(LogManager.fileName, fileName);
            }
            finally
            {
                FileMutex.ReleaseMutex();
            }
        }
    }
}
