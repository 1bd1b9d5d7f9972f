using System;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Text;
using System.Reflection;
using System.IO;

namespace FortRegistry
{
	/// <summary>
	/// This class encapsulates all usage of the Windows registry.
	/// It is written as a static class as the registry is easily
	/// accessed from anywhere in the code.
	/// </summary>
	public static class RegistryAccess
	{
		/// <summary>
		/// An helper function that writes registry keys
		/// </summary>
		/// <param name="appPath">Application Path</param>
		private static void InitializeKeys(string appPath)
		{
			RegistryKey userKey = Registry.CurrentUser.OpenSubKey(@"Software\FortCryptoextension", true);
			if (userKey == null)
			{
				RegistryKey fortKey = Registry.CurrentUser.CreateSubKey(@"Software\FortCryptoExtension");
				fortKey.SetValue("LangPath", appPath);
				fortKey.SetValue("Language", "English");
				fortKey.Close();
			}
			else
			{
				userKey.Close();
			}
		}
				
		///<summary>
		/// Checks if application is a portable version. It reads LocalMachine registry key.
		///</summary>
		public static bool IsPortable
		{
			get // Default case read only
			{
				RegistryKey localMachineKey = Registry.LocalMachine.OpenSubKey(@"Software\FortCryptoextension",false);
				if (localMachineKey == null)
				{
					return true; // No local machine key, so the application is a portable version
				}
				else
				{
					localMachineKey.Close();
					return false;
				}
			}
		}

		/// <summary>
		/// This method is used to prepare language files.
		/// </summary>
		/// <returns>A full path to Translation Language files.</returns>
		public static string GetTranslationPath()
		{
			string appPath;
			RegistryKey localMachineKey = Registry.LocalMachine.OpenSubKey(@"Software\FortCryptoextension",false);
			if (localMachineKey == null) // Portable version is used
			{
				appPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Lang";
			}
			else
			{
				appPath = (string)localMachineKey.GetValue("InstallPath");
				localMachineKey.Close();
			}
			
			// Writes keys only if current user keys do not exist
			InitializeKeys(appPath);
		
			string langPath = string.Empty;
			RegistryKey userKey = Registry.CurrentUser.OpenSubKey(@"Software\FortCryptoextension");
			if (userKey != null)
			{
				object langTemp = userKey.GetValue("LangPath");
				if (langTemp != null)
				{
					langPath = (string)langTemp + @"\";
				}
				
				userKey.Close();
			}
				
			return langPath;
		}

		/// <summary>
		/// This method is used to save the language selection into HKEY_CURRENT_USER.
		/// </summary>
		/// <param name="languageName">Language name</param>
		public static void SetCurrentLanguageName(string languageName)
		{
			RegistryKey userKey = Registry.CurrentUser.OpenSubKey(@"Software\FortCryptoextension", true);			
			if (userKey != null)
			{
				userKey.SetValue("Language",languageName);
				userKey.Close();
			}
		}
		
		/// <summary>
		/// This method is used to retreive the language selection into HKEY_CURRENT_USER
		/// </summary>
		public static string GetCurrentLanguageName()
		{
			string language = string.Empty;
			
			RegistryKey userKey = Registry.CurrentUser.OpenSubKey(@"Software\FortCryptoextension");
			if (userKey != null)
			{
				object languageTemp = userKey.GetValue("Language");
				if (languageTemp != null)
				{
					language = (string)languageTemp;
				}
				
				userKey.Close();
			}
			
			return language;
		}
		
		/// <summary>
		/// This method is used to start the clipboard monitor with the user's session, or to stop that.
		/// </summary>
		/// <param name="enable">true registers the executable, false removes it</param>
		/// <param name="executable">Full path to ClipboardMonitor.exe</param>
		public static void EnableClipboardMonitor(bool enable, string executable)
		{
			RegistryKey runKey = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
			if (enable)
			{
				runKey.SetValue("ClipboardMonitor", executable);
			}
			else
			{
				runKey.DeleteValue("ClipboardMonitor", false);
			}

			runKey.Close();
		}

		/// <summary>
		/// This method is used to save the license code into HKEY_CURRENT_USER.
		/// Note, Licensing is provisory.
		/// </summary>
		/// <param name="code">License code</param>
		public static bool InstallLicenseCode(string code)
		{
			RegistryKey roboKey = Registry.CurrentUser.OpenSubKey(@"Software\FortCryptoextension", true);
			
			if (roboKey == null) // No key to write into
			{
				roboKey = Registry.CurrentUser.CreateSubKey(@"Software\FortCryptoExtension");
			}

			roboKey.SetValue("License", code);
			
			roboKey.Close();
			return true; // Success
		}
		
		/// <summary>
		/// This method is used to retreive the license code from HKEY_CURRENT_USER.
		/// </summary>
		public static string RetrieveLicenseCode()
		{	
			string license = string.Empty;
			
			RegistryKey roboKey = Registry.CurrentUser.OpenSubKey(@"Software\FortCryptoextension");
			if (roboKey != null)
			{
				object licenseValue = roboKey.GetValue("License");
				if (licenseValue != null)
				{
					license = (string)licenseValue;
				}
				
				roboKey.Close();
			}
				
			return license;
		}
		
		/// <summary>
		/// Calculates Sha 256 of a string.
		/// </summary>
		private static string GetSha256(string from)
		{
			string SentToGet = "";
			SHA256CryptoServiceProvider encryptor = new SHA256CryptoServiceProvider();
			byte[] CryptWay32 = encryptor.ComputeHash(Encoding.UTF8.GetBytes(from));
			foreach (Byte i32 in CryptWay32)
			{
				SentToGet = SentToGet + String.Format("{0:x2}", i32);
			}
			
			return SentToGet;
		}

		/// <summary>
		/// This method is used to save trial date "Trial" RegValue into HKEY_CURRENT_USER.
		/// Trial date format is: yyyy-mm-dd
		/// Note, Licensing is provisory.
		/// </summary>
		public static bool InstallTrial()
		{
			RegistryKey roboKey = Registry.CurrentUser.OpenSubKey(@"Software\FortCryptoextension", true);
			
			string aDate = DateTime.Now.ToString("yyyy-MM-dd");
			string sha = "";
			sha = FortRegistry.RegistryAccess.GetSha256(aDate);
			
			if (roboKey == null) // No key to write into
			{
				roboKey = Registry.CurrentUser.CreateSubKey(@"Software\FortCryptoExtension");
			}

			roboKey.SetValue("Trial", aDate);
			roboKey.SetValue("Integrity", sha);
			
			roboKey.Close();
			return true; // Success
		}
		
		/// <summary>
		/// This method is used to know if program is registered;
		/// return true if program is registered.
		/// </summary>
		public static bool IsLicenseInstalled
		{
			get
			{
				bool IsLicensed = false;
				
				RegistryKey roboKey = Registry.CurrentUser.OpenSubKey(@"Software\FortCryptoextension");
				if (roboKey != null)
				{
					if (roboKey.GetValue("License") != null) // Registered State
					{	
						IsLicensed = true;
					}
					else
					{
						IsLicensed = false;
					}
				}
				
				return IsLicensed;
			}
		}

		/// <summary>
		/// This method is used to know if program is on trial mode.
		/// Return true if yes.
		/// </summary>
		public static bool IsTrialInstalled
		{
			get
			{
				bool IsTrial = false;
				
				RegistryKey roboKey = Registry.CurrentUser.OpenSubKey(@"Software\FortCryptoextension");
				if (roboKey != null)
				{
					if (roboKey.GetValue("Trial") != null) // Trial State
					{	
						IsTrial = true;
					}
					else
					{
						IsTrial = false;
					}
				}
				
				return IsTrial;
			}
		}

		/// <summary>
		/// This method is used to know if program trial mode has expired or not.
		/// Return true if trial time is legit.
		/// </summary>
		public static bool IsTrialValid
		{
			get
			{
				string aDate = string.Empty;
				string sha = string.Empty;
				DateTime now = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd"));
				
				// First read value and verify Sha
				RegistryKey roboKey = Registry.CurrentUser.OpenSubKey(@"Software\FortCryptoextension");
				if (roboKey != null)
				{
					object dateTemp = roboKey.GetValue("Trial");
					if (dateTemp != null)
					{
						aDate = (string)dateTemp;
					}
					else
					{
						return false;
					}

					object shaTemp = roboKey.GetValue("Integrity");
					if (shaTemp != null)
					{
						sha = (string)shaTemp;
					}
					else
					{
						return false;
					}
					
					roboKey.Close();
					
					// Integrity Check
					if (!FortRegistry.RegistryAccess.GetSha256(aDate).Trim().Equals(sha.Trim()))
					{
						return false;
					}
					
					// Check for trial state
					TimeSpan aSpan = now - DateTime.Parse(aDate);
					if (aSpan.Days > 14 || aSpan.Days < 0) // Time has expired
					{
						return false;
					}
				}
				else
				{
					return false; // No trial registry key
				}

				return true;
			}
		}
	}
}
