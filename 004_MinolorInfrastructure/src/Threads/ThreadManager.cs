/*
 * Creates threads that are added to a shared list, guarded by a mutex, and named after the calling
 * method, so CloseAllThreads can abort every thread still listed. A thread removes itself when its
 * job returns or throws, but not when it is aborted. CallAsync additionally sends a job's failures
 * to LogManager.LogException.
 */
namespace Minolor.Infrastructure.Threads
{
    using Minolor.Infrastructure.Log;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Reflection;
    using System.Threading;

    public static class ThreadManager
    {
        /// <summary>
        /// Threads are added here before they start. Additions, removals and the abort loop all
        /// take _threadsListMutex.
        /// </summary>
        private static List<Thread> _threadsList = new List<Thread>();
        private static Mutex _threadsListMutex = new Mutex();

        /// <summary>
        /// Returns the thread unstarted. The wrapper logs an abort as a warning and any other
        /// exception as an error, then removes the thread from the list.
        /// </summary>
        public static Thread NewThread(ThreadStart job, string name = null)
        {
            Thread t = new Thread (
                delegate ()
                {
                    try
                    {
                        job();
                        _threadsListMutex.WaitOne();
                        _threadsList.Remove(Thread.CurrentThread);
                        _threadsListMutex.ReleaseMutex();
                    }
                    catch (ThreadAbortException)
                    {
                        LogManager.Log(LogSender.MinolorClient, Properties.Resources.ThreadManagerAbort, LogType.Warning, LoggedFor.Programmer);
                    }
                    catch (Exception ex)
                    {
                        LogManager.Log(LogSender.MinolorClient, ex.ToString(), LogType.Error, LoggedFor.Programmer);
                        _threadsListMutex.WaitOne();
                        _threadsList.Remove(Thread.CurrentThread);
                        _threadsListMutex.ReleaseMutex();
                    }
                }
            );

            if (name == null)
                name = GetCallerFromStackTrace();

            t.Name = name;
            t.SetApartmentState(ApartmentState.MTA);

            _threadsListMutex.WaitOne();
            _threadsList.Add(t);
            _threadsListMutex.ReleaseMutex();

            return t;
        }

        public static void NewThreadStart(ThreadStart job, string name = null)
        {
            if (name == null)
                name = GetCallerFromStackTrace();
            Thread th = NewThread(job, name);
            th.Start();
        }

        public static void CloseAllThreads()
        {
            bool abortSelf = false;
            _threadsListMutex.WaitOne();
            try
            {
                foreach (Thread thread in _threadsList)
                {
                    if (thread == Thread.CurrentThread)
                    {
                        abortSelf = true;
                        continue;
                    }
                    // The list cannot change during this loop, because removals wait for the mutex
                    // held here.
                    thread.Abort();
                }
            }
            finally
            {
                _threadsListMutex.ReleaseMutex();
            }

            // Aborts the calling thread last, and only after releasing the mutex, so it never ends
            // while holding it.
            if (abortSelf)
                Thread.CurrentThread.Abort();
        }

        /// <summary>
        /// Runs method on a new registered thread. Its exceptions go to LogManager.LogException,
        /// where they are filtered by message, and never reach NewThread's wrapper.
        /// </summary>
        public static void CallAsync(ThreadStart method)
        {
            NewThreadStart(
                delegate ()
                {
                    try
                    {
                        method.Invoke();
                    }
                    catch (ThreadAbortException)
                    {
                        LogManager.Log(LogSender.MinolorClient, Properties.Resources.ThreadManagerAbort, LogType.Warning, LoggedFor.Programmer);
                    }
                    catch (Exception ex)
                    {
                        LogManager.LogException(ex);
                    }
                });
        }

        /// <summary>
        /// Frame 0 is this method and frame 1 is the NewThread or NewThreadStart call, so the
        /// search starts at frame 2 and skips any further ThreadManager frames. The result is the
        /// declaring type's full name, a dot, then MethodBase.ToString, which gives the return type
        /// and signature. It returns null when every frame belongs to ThreadManager.
        /// </summary>
        private static string GetCallerFromStackTrace()
        {
            StackTrace sect = new StackTrace();
            for (int i = 2; i < sect.FrameCount; i++)
            {
                MethodBase m = sect.GetFrame(i).GetMethod();
                if (m.DeclaringType != typeof(ThreadManager))
                {
                    return m.DeclaringType.FullName + "." + m.ToString();
                }
            }
            return null;
        }
    }
}
