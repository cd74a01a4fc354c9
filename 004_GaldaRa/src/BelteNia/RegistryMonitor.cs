/*
 * Watches one registry value and raises ValueChanged with its current value, key path and value
 * name whenever it changes. The constructor prepares a WMI RegistryValueChangeEvent watcher; if
 * that throws NotImplementedException, it falls back to a timer that reads the value every 500 ms
 * and compares it with the last read. Callers construct the monitor, call Start, optionally Stop,
 * then Dispose. When a sync control is given and the event arrives on another thread, handlers run
 * on that control's thread through Invoke.
 */
using System;
using System.Management;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelteNia
{
    public sealed class RegistryMonitor : IDisposable
    {
		public event EventHandler<ValueChangedEventArgs> ValueChanged;

		/// <summary>
		/// KeyName carries the full path used for reading, hive included; CurrentValue is null when
		/// the value is missing or unreadable.
		/// </summary>
		public class ValueChangedEventArgs : EventArgs
		{
			public object CurrentValue { get; private set; }
			public string KeyName { get; private set; }
			public string ValueName { get; private set; }

			internal ValueChangedEventArgs(object currentValue, string keyName, string valueName)
			{
				CurrentValue = currentValue;
				KeyName = keyName;
				ValueName = valueName;
			}
		}

        private ManagementEventWatcher fWatcher;
		// Used instead of fWatcher where WMI is missing (Mono): the value is read every half second.
		private System.Threading.Timer fPollTimer;
		private object fLastValue;
		private string fKeyPath;
		private string fValueName;
        private bool fDisposed;
		private Control fSyncObj;

		public enum Hive
		{
			LocalMachine = 0,
			CurrentUser = 1
		}

		public RegistryMonitor(Hive hive, string keyPath, string valueName, Control syncObj)
		{
			fSyncObj = syncObj;
			fValueName = valueName;
			try
			{
				fStartWmi(hive, keyPath, valueName);
			}
			catch (NotImplementedException)
			{
				// Mono has neither the user's SID nor the WMI event watcher: the value is polled.
				fKeyPath = (hive == Hive.LocalMachine ? "HKEY_LOCAL_MACHINE\\" : "HKEY_CURRENT_USER\\") + keyPath;
				fPollTimer = new System.Threading.Timer(fPoll);
			}
		}

		private void fStartWmi(Hive hive, string keyPath, string valueName)
		{

			string hiveStr;
			string subKey;
			if (hive == Hive.LocalMachine)
			{
				hiveStr = "HKEY_LOCAL_MACHINE";
				subKey = "";
			}
			else
			{
				hiveStr = "HKEY_USERS";
				try
				{
					// WMI registry events do not accept HKEY_CURRENT_USER, so the user's branch is
					// addressed as HKEY_USERS plus the user's SID, followed by a separator escaped
					// for the WQL literal.
					subKey = WindowsIdentity.GetCurrent().User.Value + "\\\\";
				}
				catch (System.Security.SecurityException) { throw; }
			}

			fKeyPath = hiveStr + "\\" + subKey + keyPath;
			// Backslashes and single quotes in the path and value name are escaped for the WQL
			// string literals, so "Software\App" becomes "Software\\App"; a null value name
			// formats as an empty string.
			fWatcher = new ManagementEventWatcher(
				new ManagementScope(@"root\default"),
				new EventQuery(String.Format(
					@"
				SELECT * FROM RegistryValueChangeEvent
				WHERE Hive='{0}' AND KeyPath='{1}{2}' AND ValueName='{3}'",
					hiveStr, subKey, keyPath.Replace("\\", "\\\\").Replace("'", "\\'"),
					valueName == null ? null : valueName.Replace("\\", "\\\\").Replace("'", "\\'"))));

			fWatcher.EventArrived += new EventArrivedEventHandler(fWatcher_EventArrived);
		}

        public void Start()
        {
			if (fPollTimer != null)
			{
				// Reading a baseline first keeps the first tick from reporting the unchanged value
				// as a change.
				fLastValue = fReadValue();
				fPollTimer.Change(500, 500);
				return;
			}
            try
            {
                // A failure to start is swallowed, and the monitor then raises no events.
                fWatcher.Start();                
            }
            catch (Exception)
            {
            }
            return;
        }
		
        public void Stop()
        {
			if (fPollTimer != null)
			{
				// An infinite due time and period pause the timer, and Start can resume it.
				fPollTimer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
				return;
			}
            fWatcher.Stop();
			return;
        }

        public void Dispose()
        {
            // Repeated calls do nothing.
            if (fDisposed) { return; }
            if (fWatcher != null)
            { 
                fWatcher.Dispose();
            }
            if (fPollTimer != null)
            {
                fPollTimer.Dispose();
            }
            fDisposed = true;
			return;
        }

		private void fPoll(object state)
		{
			// A tick that finds the previous one still busy (a handler showing a dialog) is skipped.
			if (!System.Threading.Monitor.TryEnter(fPollTimer)) { return; }
			try
			{
				object curVal = fReadValue();
				// object.Equals compares strings and boxed numbers by value, and two null reads
				// count as unchanged.
				if (Equals(curVal, fLastValue)) { return; }
				fLastValue = curVal;
				// Reports through the same path as WMI events, which reads the value again.
				fWatcher_EventArrived(this, null);
			}
			catch (Exception ex) when (ex is ObjectDisposedException || ex is InvalidOperationException) { }
			finally { System.Threading.Monitor.Exit(fPollTimer); }
		}

		/// <summary>
		/// Missing keys, missing values and access errors all read as null, so deleting a watched
		/// value is reported as a change to null.
		/// </summary>
		private object fReadValue()
		{
			try
			{
				return Microsoft.Win32.Registry.GetValue(fKeyPath, fValueName, null);
			}
			catch (Exception ex) when (ex is System.Security.SecurityException || ex is System.IO.IOException || ex is ArgumentException)
			{
				return null;
			}
		}

		private void fWatcher_EventArrived(object sender, EventArrivedEventArgs e)
		{
			// Copying the delegate keeps a handler removed on another thread from making it null
			// between the check and the call.
			var handlers = ValueChanged;
			if (handlers == null) { return; }

			object curVal;
			try
			{
				// The value is read here rather than taken from the event, so both the WMI and the
				// polling paths report it the same way.
				curVal = Microsoft.Win32.Registry.GetValue(fKeyPath, fValueName, null);
			}
			catch (Exception ex)
			{
				if (ex is System.Security.SecurityException
					|| ex is System.IO.IOException
					|| ex is System.ArgumentException)
				{
					curVal = null;
				}
				else
				{
					throw;
				}
			}

			// Invoke blocks the watcher or timer thread until the handlers return on the control's
			// thread; with no control, or when already on its thread, handlers run directly.
			if (fSyncObj != null && fSyncObj.InvokeRequired)
			{
				fSyncObj.Invoke(new MethodInvoker(() => handlers(this, new ValueChangedEventArgs(curVal, fKeyPath, fValueName))));
			}
			else
			{
				handlers(this, new ValueChangedEventArgs(curVal, fKeyPath, fValueName));
			}
			return;
		}
    }
}
