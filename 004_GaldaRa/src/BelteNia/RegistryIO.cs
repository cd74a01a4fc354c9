/*
 * Reads and writes registry values by full key path. For the listed exception types, failures come
 * back through the error parameter; other exceptions are rethrown. Plain values go through
 * Registry.GetValue and SetValue, except that HKEY_LOCAL_MACHINE reads open the subkey themselves.
 * The encrypted pair stores any object as UTF-8 JSON protected with DPAPI for the current user, so
 * only the same Windows user can read it back, and both sides must use the same T.
 */
using System;
using System.Text;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace BelteNia
{
	public static class RegistryIO
	{
		public const string HKCU_REGKEY = "HKEY_CURRENT_USER";

		public static T Read<T>(string key, string value, T defaultValue, ref string error)
			where T : class
		{
			error = null;

			try
			{
				// A key such as "HKEY_LOCAL_MACHINE\Software\App" loses the hive name plus one
				// backslash, leaving "Software\App" for OpenSubKey; a missing subkey gives
				// default(T), which is null under the class constraint.
				if (key.StartsWith(Registry.LocalMachine.Name))
				{
					string subkeypath = key.Remove(0, Registry.LocalMachine.Name.Length + 1);
					RegistryKey subkey = Registry.LocalMachine.OpenSubKey(subkeypath);
					if (subkey == null)
					{
						return default(T);
					}
					return (T)subkey.GetValue(value, defaultValue);
				}
				else
				{
					// Registry.GetValue returns null when the key does not exist and defaultValue
					// when only the value is missing.
					return (T)Registry.GetValue(key, value, defaultValue);
				}
			}
			catch (InvalidCastException ex)
			{
				// The value exists but is not a T, for example a DWORD read as string; only this
				// case is logged and given a translated message.
				Log.WriteLine("Error reading from registry: {0}\\{1} Data type mismatch.", key, value);
				error = String.Format(ASLang.Translate("~_0_does_not_contain_data_compatible_with_the_specified_type_"), value);
				return default(T);
			}
			catch (Exception ex)
			{
				if (ex is System.Security.SecurityException
					|| ex is System.IO.IOException
					|| ex is ArgumentException)
				{
					error = ex.Message;
					return default(T);
				}

				throw;
			}
		}

		public static bool Write<T>(string key, string value, T data, ref string error)
			where T : class
		{
			error = null;

			try
			{
				Registry.SetValue(key, value, data);
				return true;
			}
			catch (Exception ex)
			{
				// Every failure is logged here, including those rethrown below.
				Log.WriteLine("Exception while writing to registry: {0}\\{1} {2}", key, value, ex);
				if (ex is ArgumentException
					|| ex is System.Security.SecurityException
					|| ex is System.UnauthorizedAccessException)
				{
					error = ex.Message;
					return false;
				}

				throw;
			}
		}

		public static T ReadEncypted<T>(string key, string value, ref string error)
			where T : class
		{
			error = null;

			try
			{
				// A missing key yields null, and a value of another registry type fails the as
				// cast, so both report that no binary data was found.
				byte[] encrpytedData = Registry.GetValue(key, value, new byte[] { }) as byte[];
				if (encrpytedData is null)
				{
					error = ASLang.Translate("~Registry_value_does_not_contain_REG_BINARY_data_");
					return default(T);
				}

				byte[] serializedData = System.Security.Cryptography.ProtectedData.Unprotect(encrpytedData, null, System.Security.Cryptography.DataProtectionScope.CurrentUser);
				return JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(serializedData));
			}
			catch (Exception ex)
			{
				if (ex is ArgumentException
					|| ex is System.IO.IOException
					|| ex is System.Security.SecurityException
					|| ex is System.Security.Cryptography.CryptographicException
					|| ex is PlatformNotSupportedException
					|| ex is JsonException
					|| ex is DecoderFallbackException
					)
				{
					error = ex.Message;
					return default(T);
				}

				throw;
			}
		}

		public static bool WriteEncrypted<T>(string key, string value, T data, ref string error)
			where T : class
		{
			error = null;

			try
			{
				// The JSON text is UTF-8 encoded before protection, matching the decoding in
				// ReadEncypted.
				byte[] serializedData = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(data));
				byte[] encrpytedData = System.Security.Cryptography.ProtectedData.Protect(serializedData, null, System.Security.Cryptography.DataProtectionScope.CurrentUser);

				Registry.SetValue(key, value, encrpytedData);
				return true;
			}
			catch (Exception ex)
			{
				if (ex is ArgumentException
					|| ex is System.Security.SecurityException
					|| ex is System.Security.Cryptography.CryptographicException
					|| ex is PlatformNotSupportedException
					|| ex is System.UnauthorizedAccessException
					|| ex is JsonException
					|| ex is EncoderFallbackException
					)
				{
					error = ex.Message;
					return false;
				}

				throw;
			}
		}
	}
}
