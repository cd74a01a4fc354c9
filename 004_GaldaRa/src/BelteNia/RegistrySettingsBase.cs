/*
 * Gives subclasses registry persistence of their public properties. Save writes each property as a
 * value named after it under the key passed to the constructor, and Load reads the values back.
 * Collections other than strings travel as JSON text, and enums stored as text are parsed by name.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using BelteNia;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace BelteNia
{
	public abstract class RegistrySettingsBase
	{
		private string fRegKey;

		public void Load()
		{
			foreach (PropertyInfo pi in GetType().GetProperties())
			{
				string error = null;
				// A missing or unreadable value comes back null and leaves the property unchanged.
				object val = RegistryIO.Read<object>(fRegKey, pi.Name, null, ref error);

				if (val != null && pi.GetSetMethod() != null)
				{
					// Matching the open IEnumerable<> interface by name catches any generic
					// collection, such as List<int>; string is excluded because it is
					// IEnumerable<char>.
					if (pi.PropertyType.GetInterface(typeof(System.Collections.Generic.IEnumerable<>).FullName) != null
						&& pi.PropertyType != typeof(string))
					{
						val = JsonConvert.DeserializeObject((string)val, pi.PropertyType);
					}

					try
					{
						// Values not already of the property's type are converted, so the text
						// "True" becomes a bool and "Red" is parsed to an enum member; values that
						// fail conversion are skipped.
						pi.SetValue(this, pi.PropertyType.IsEnum && val is string
							? Enum.Parse(pi.PropertyType, (string)val)
							: Convert.ChangeType(val, pi.PropertyType), null);
					}
					catch (InvalidCastException)
					{ }
					catch (ArgumentException)
					{ }
				}
			}
		}

		public void Save()
		{
			foreach (PropertyInfo pi in GetType().GetProperties())
			{
				object val;
				if (pi.PropertyType.GetInterface(typeof(System.Collections.Generic.IEnumerable<>).FullName) != null
					&& pi.PropertyType != typeof(string))
				{
					val = JsonConvert.SerializeObject(pi.GetValue(this, null));
				}
				else
				{
					val = pi.GetValue(this, null);
				}

				string error = null;
				if (pi.GetGetMethod() != null)
				{
					// Write failures are ignored, because error is never inspected.
					RegistryIO.Write(fRegKey, pi.Name, val, ref error);
				}
			}
			return;
		}

		protected RegistrySettingsBase(string registryKey)
		{
			if (registryKey == null)
			{
				throw new ArgumentNullException();
			}
			fRegKey = registryKey;
		}
	}
}
