using System;
using System.Management;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelteNia
{
    /// <summary>
    /// Raises ValueChanged when one registry value changes, using WMI registry events.
    /// </summary>
    public sealed class RegistryMonitor : IDisposable
    {
		public event EventHandler<ValueChangedEventArgs> ValueChanged;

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

			string hiveStr;
			string subKey;
			if (hive == Hive.LocalMachine)
			{
				hiveStr = "HKEY_LOCAL_MACHINE";
				subKey = "";
			}
			else
			{
				// The WMI registry provider cannot watch HKEY_CURRENT_USER, so the current user's
				// branch under HKEY_USERS is watched instead.
				hiveStr = "HKEY_USERS";
				try
				{
					// The doubled backslash is escaped for the WQL string, but it also ends up in
					// fKeyPath used for reading.
					subKey = WindowsIdentity.GetCurrent().User.Value + "\\\\";
				}
				catch (System.Security.SecurityException) { throw; }
			}

			fKeyPath = hiveStr + "\\" + subKey + keyPath;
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
            try
            {
                // Start failures are swallowed, so the monitor can stay silent without any error
                // being reported.
                fWatcher.Start();                
            }
            catch (Exception)
            {
            }
            return;
        }
		
        public void Stop()
        {
            fWatcher.Stop();
			return;
        }

        public void Dispose()
        {
            if (fDisposed) { return; }
            if (fWatcher != null)
            { 
                fWatcher.Dispose();
            }
            fDisposed = true;
			return;
        }

		private void fWatcher_EventArrived(object sender, EventArrivedEventArgs e)
		{
			// Copied first so a handler removed concurrently cannot leave a null delegate to call.
			var handlers = ValueChanged;
			if (handlers == null) { return; }

			object curVal;
			try
			{
				// The value is read again after the event because the event does not carry the new
				// value.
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

			// WMI events arrive on a worker thread; handlers are marshalled onto the UI thread
			// when a control was given.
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
