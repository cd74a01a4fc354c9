/*
 * Polls on a System.Timers.Timer to see whether processes with the given names are running. It
 * raises ProcessStarted or ProcessExited when a watched name changes state between polls. Start
 * first records the current states without raising events, so the first tick reports only real
 * changes. At most one of each event fires per tick, even when several names change. With no
 * SynchronizingObject set, handlers run on the timer's thread-pool thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ConstrainedExecution;
using System.Management;

namespace ClientTool
{
    internal class ProcessWatcher : IDisposable
    {
        public event Action ProcessStarted;

        protected virtual void OnProcessStarted()
        {
            var handler = ProcessStarted;
            if (handler != null)
                handler();
        }

        public event Action ProcessExited;

        protected virtual void OnProcessExited()
        {
            var handler = ProcessExited;
            if (handler != null)
                handler();
        }

        /// <summary>
        /// Maps each process name, as GetProcessesByName expects it, to the running state seen at
        /// the last poll; the capacity of 2 is only an initial size.
        /// </summary>
        private Dictionary<string, bool> watchedProcesses = new Dictionary<string, bool>(2);
        private System.Timers.Timer timer;
        private bool disposed;

        public ProcessWatcher(double interval, params string[] processNames)
        {
            // Null or empty names are skipped, and duplicate names collapse into one entry.
            if (processNames != null && processNames.Length > 0)
            {
                foreach (var name in processNames)
                {
                    if (!string.IsNullOrEmpty(name))
                        watchedProcesses[name] = false;
                }
            }

            // The interval is in milliseconds.
            timer = new System.Timers.Timer(interval);
            timer.Elapsed += Timer_Elapsed;
        }

        public void Start()
        {
            if (disposed) return;
            DetermineRunStates(false);
            timer.Start();
        }

        public void Stop()
        {
            if (disposed) return;
            timer.Stop();
        }

        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (disposed) return;
            DetermineRunStates(true);
        }

        private void DetermineRunStates(bool raiseEventsWhenStateHasChanged)
        {
            bool started = false;
            bool exited = false;

            // TryEnter returns at once, so a tick that fires while an earlier poll still holds the
            // lock is skipped rather than queued.
            if (Monitor.TryEnter(watchedProcesses))
            {
                try
                {
                    // Copying the keys first lets the loop write values without breaking
                    // enumeration of the dictionary.
                    foreach (var key in watchedProcesses.Keys.ToList())
                    {
                        var running = Process.GetProcessesByName(key).Length != 0;
                        // Example: a name stored as false that is now found running sets started;
                        // during the baseline pass (false) nothing is flagged.
                        if (running != watchedProcesses[key] && raiseEventsWhenStateHasChanged)
                        {
                            if (running)
                                started = true;
                            else
                                exited = true;
                        }
                        // States are updated on every pass, including the silent baseline.
                        watchedProcesses[key] = running;
                    }
                }
                catch (Exception) { }
                finally { Monitor.Exit(watchedProcesses); }

                // Events fire after the lock is released. If the catch swallowed an exception,
                // flags set before it still raise events.
                if (raiseEventsWhenStateHasChanged)
                {
                    if (started)
                        OnProcessStarted();
                    if (exited)
                        OnProcessExited();
                }
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    timer.Dispose();
                }
            }
            // Set even when disposing is false, so Start, Stop and ticks that are already queued
            // return early afterwards.
            disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


    }
}
