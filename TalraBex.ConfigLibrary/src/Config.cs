/*
 * Reads and writes named settings through one shared instance, looking first in the registry and
 * then in the application's appSettings, and returning a caller-supplied default when neither
 * yields a usable value. Registry reads look in the current user hive and then in the local
 * machine hive, under a fixed Software subkey path plus an optional category subkey. Writes go
 * only to the registry, and each write evicts the cached entry for its key so the next read
 * reloads it. Two static hashtables cache lookups for the life of the process. Lists are stored as
 * one delimited string.
 */
using System;
using System.Collections;
using System.Configuration;
using System.IO;

using Microsoft.Win32;

using System.Collections.Generic;
using System.Linq;


namespace TalraBex.ConfigLibrary {

	public class Config {

		#region Variables

		/// <summary>
		/// The only instance, created by the static constructor; the private constructor stops
		/// callers from making others.
		/// </summary>
		private static Config mInstance;

		/// <summary>
		/// Holds appSettings values by name; only found values are added, and nothing ever removes
		/// them, not even ClearRegistryCache.
		/// </summary>
		private static Hashtable mCache;
		/// <summary>
		/// Keyed by category, backslash, name, plus "-HKLM" for machine-only reads; a null value
		/// records a lookup that found nothing, so later misses skip the registry.
		/// </summary>
		private static Hashtable mRegistryCache;

		#endregion

		#region Construction

		static Config() {
			mInstance = new Config();

			mCache			 = new Hashtable();
			mRegistryCache	 = new Hashtable();
		}

		public static Config Instance {
			get {
				return mInstance;
			}
		}

		private Config() {
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Any exception from the lookup, such as a non-numeric registry value failing to parse,
		/// also yields the default.
		/// </summary>
		public bool ReadBool(string xiName, string xiCategory, bool xiDefault) {
			bool lValue;

			try {
				if (!ReadBoolInternal(xiName, xiCategory, out lValue)) {
					lValue = xiDefault;
				}
			}
			catch {
				lValue = xiDefault;
			}

			return lValue;
		}

		public string ReadString(string xiName, string xiCategory, string xiDefault, bool xiMachine) {
			string lValue;

			try {
				// A registry value that is not a string makes the cast in ReadRegistryString
				// throw, so the default is returned and appSettings is not consulted.
				if (!ReadStringInternal(xiName, xiCategory, out lValue, xiMachine)) {
					lValue = xiDefault;
				}
			}
			catch {
				lValue = xiDefault;
			}

			return lValue;
		}

		public List<string> ReadListOfStrings(string xiName, string xiCategory, List<string> xiDefault, string xiDelimiter, bool xiMachine) {
			// Passing null as the default makes a missing setting detectable; a stored empty
			// string instead gives an empty list, not xiDefault.
			string lValue = ReadString(xiName, xiCategory, null, xiMachine);

			if (lValue == null) {
				return xiDefault;
			}

			// Empty entries are dropped: "a**b*" split on "*" gives ["a", "b"].
			return lValue.Split(new string[] {xiDelimiter}, StringSplitOptions.RemoveEmptyEntries).ToList();
		}

		public int ReadInt(string xiName, string xiCategory, int xiDefault) {
			int lValue;

			try {
				if (!ReadIntInternal(xiName, xiCategory, out lValue)) {
					lValue = xiDefault;
				}
			}
			catch {
				lValue = xiDefault;
			}

			return lValue;
		}

		/// <summary>
		/// Registry wins; a registry value other than 0 or 1, such as 2, is rejected and the
		/// appSettings value is tried.
		/// </summary>
		private bool ReadBoolInternal(string xiName, string xiCategory, out bool xoValue) {
			if (!ReadRegistryBool(xiName, xiCategory, out xoValue)) {
				if (!ReadFileBool(xiName, out xoValue)) {
					xoValue = false;
					return false;
				}
			}

			return true;
		}

		private bool ReadStringInternal(string xiName, string xiCategory, out string xoValue, bool xiMachine) {
			if (!ReadRegistryString(xiName, xiCategory, out xoValue, xiMachine)) {
				if (!ReadFileString(xiName, out xoValue)) {
					xoValue = string.Empty;
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// The registry int lookup always passes machine false, so ints and bools check the current
		/// user first, then the local machine.
		/// </summary>
		private bool ReadIntInternal(string xiName, string xiCategory, out int xoValue) {
			if (!ReadRegistryInt(xiName, xiCategory, out xoValue)) {
				if (!ReadFileInt(xiName, out xoValue)) {
					xoValue = int.MinValue;
					return false;
				}
			}

			return true;
		}

		public void WriteBool(string xiName, string xiCategory, bool xiValue) {
			WriteRegistryBool(xiName, xiCategory, xiValue);
		}

		public void WriteString(string xiName, string xiCategory, string xiValue, bool xiMachine) {
			WriteRegistryString(xiName, xiCategory, xiValue, xiMachine);
		}

		public void WriteListOfStrings(string xiName, string xiCategory, List<string> xiValue, string xiDelimiter, bool xiMachine) {
			// ["a", "b"] with "*" gives "a*b"; for an empty list DefaultIfEmpty yields one null,
			// Aggregate returns it, and an empty string is written.
			string lValue = xiValue.DefaultIfEmpty().Aggregate((current, next) => current + xiDelimiter + next);

			WriteRegistryString(xiName, xiCategory, lValue ?? string.Empty, xiMachine);
		}

		public void AddToListOfStrings(string xiName, string xiCategory, string xiValue, string xiDelimiter, bool xiMachine) {
			AlterListOfStrings(xiName, xiCategory, xiDelimiter, l => l.Add(xiValue), xiMachine);
		}

		public void RemoveFromListOfStrings(string xiName, string xiCategory, string xiValue, string xiDelimiter, bool xiMachine) {
			AlterListOfStrings(xiName, xiCategory, xiDelimiter, l => l.Remove(xiValue), xiMachine);
		}

		/// <summary>
		/// A missing setting starts from an empty list; the whole list is written back after the
		/// action, so Add keeps duplicates and Remove drops only the first match.
		/// </summary>
		private void AlterListOfStrings(string xiName, string xiCategory, string xiDelimiter, Action<List<string>> xiAction, bool xiMachine) {
			List<string> lValue = ReadListOfStrings(xiName, xiCategory, new List<string>(), xiDelimiter, xiMachine);

			xiAction(lValue);

			WriteListOfStrings(xiName, xiCategory, lValue, xiDelimiter, xiMachine);
		}

		public List<string> AutoSaveFiles {
			get {
				return ReadListOfStrings("Current", "AutoSave", new List<string>(), "*", false);
			}
		}

		public void AddAutoSaveFileToRegistry(string xiFilename) {
			AddToListOfStrings("Current", "AutoSave", xiFilename, "*", false);
		}

		public void RemoveAutoSaveFileFromRegistry(string xiFilename) {
			RemoveFromListOfStrings("Current", "AutoSave", xiFilename, "*", false);
		}

		/// <summary>
		/// Defaults to 60000, that is one minute.
		/// </summary>
		public int AutoSaveIntervalMilliseconds {
			get {
				return ReadInt("Interval", "AutoSave", 60000);
			}
			set {
				WriteInt("Interval", "AutoSave", value);
			}
		}

		public bool AutoSaveEnabled {
			get {
				return ReadBool("Enabled", "AutoSave", true);
			}
			set {
				WriteBool("Enabled", "AutoSave", value);
			}
		}

		public void WriteInt(string xiName, string xiCategory, int xiValue) {
			WriteRegistryInt(xiName, xiCategory, xiValue);
		}

		#endregion

		#region Private Registry Methods

		private bool ReadRegistryBool(string xiName, string xiCategory, out bool xoValue) {
			int lRegistryInt;
			// The value must be exactly 0 or 1 to count as a bool; anything else reports failure
			// with false.
			bool lSuccess = ReadRegistryInt(xiName, xiCategory, out lRegistryInt);

			if (lSuccess) {
				if ((lRegistryInt == 0) ||
					(lRegistryInt == 1)) {
					xoValue = (lRegistryInt == 1) ? true : false;
					return lSuccess;
				}
				else {
					lSuccess = false;
				}
			}

			xoValue = false;
			return lSuccess;
		}

		private bool ReadRegistryString(string xiName, string xiCategory, out string xoValue, bool xiMachine) {
			object lRegistryObject = ReadRegistryObject(xiName, xiCategory, xiMachine);
			if (lRegistryObject != null) {
				xoValue = (string) lRegistryObject;
				return true;
			}
			else {
				xoValue = string.Empty;
				return false;
			}
		}

		private bool ReadRegistryInt(string xiName, string xiCategory, out int xoValue) {
			object lRegistryObject = ReadRegistryObject(xiName, xiCategory, false);
			if (lRegistryObject != null) {
				// Going through ToString accepts both DWORD and numeric string values; non-numeric
				// text throws FormatException to the public reader.
				xoValue = int.Parse(lRegistryObject.ToString());
				return true;
			}
			else {
				xoValue = int.MinValue;
				return false;
			}
		}

		private object ReadRegistryObject(string xiName, string xiCategory, bool xiMachine) {
			// For category "AutoSave" and name "Interval" this is "AutoSave\Interval", or
			// "AutoSave\Interval-HKLM" for a machine-only read, so the two lookups cache
			// separately.
			string lKey = xiCategory + "\\" + xiName + (xiMachine ? "-HKLM" : "");      // Unique key based on all relevant parameters
			if (!mRegistryCache.ContainsKey(lKey)) {
				// Retrieve the value and cache it.
				lock (mRegistryCache.SyncRoot) {
					// A thread that waited on the lock finds the entry already filled and skips a
					// second registry read.
					if (!mRegistryCache.ContainsKey(lKey)) { // (Test one more time, inside the syncronisation, to double-check).

						object lValue = null;

						if (!xiMachine) {
							// The user-level read creates the key path if absent, so reading a
							// setting can create registry keys.
							lValue = ReadRegistryObjectInner(Registry.CurrentUser, xiName, xiCategory, true);
						}

						if (lValue == null) {
							// Machine-only reads, and user reads that found nothing, fall back to
							// the local machine hive.
							lValue = ReadRegistryObjectInner(Registry.LocalMachine, xiName, xiCategory, false);
						}
						mRegistryCache[lKey] = lValue;			// Indicates a cache miss or found nothing in either registry section.
					}
				}
			}

			return mRegistryCache[lKey];
		}

		private object ReadRegistryObjectInner(RegistryKey xiRootKey, string xiName, string xiCategory, bool xiCreateIfNotExist) {
			object lRegistryObject = null;

			if (xiCreateIfNotExist) {
				RegistryKey lLocalComputerKey = xiRootKey.OpenSubKey("Software", true);
				RegistryKey lWelnovanKey = lLocalComputerKey.CreateSubKey("Welnovan");
				RegistryKey lSwiftlightKey = lWelnovanKey.CreateSubKey("Swiftlight");

				// A blank or whitespace category reads the value directly from the base key.
				if (xiCategory.Trim() != "") {
					lSwiftlightKey = lSwiftlightKey.CreateSubKey(xiCategory);
				}

				lRegistryObject = lSwiftlightKey.GetValue(xiName);

				lSwiftlightKey.Close();
				lWelnovanKey.Close();
				lLocalComputerKey.Close();

				xiRootKey.Close();
			}
			else {
				// This path opens read-only and creates nothing.
				string lKey = @"Software\Welnovan\Swiftlight" + ((xiCategory != string.Empty) ? @"\" + xiCategory : "");
				RegistryKey lRegistryKey = xiRootKey.OpenSubKey(lKey, false);

				// A missing key here means nothing is found, and the caller caches null.
				if (lRegistryKey == null) {
					// A missing key holds no value, so the lookup finds nothing here.
					return null;
				}

				lRegistryObject = lRegistryKey.GetValue(xiName, null);
			}

			return lRegistryObject;
		}

		private void WriteRegistryBool(string xiName, string xiCategory, bool xiRegistryBool) {
			WriteRegistryInt(
				xiName,
				xiCategory,
				(xiRegistryBool ? 1 : 0)
				);
		}

		private void WriteRegistryInt(string xiName, string xiCategory, int xiRegistryInt) {
			WriteRegistryObject(
				xiName,
				xiCategory,
				Convert.ToInt32(xiRegistryInt),
				false
				);
		}

		private void WriteRegistryString(string xiName, string xiCategory, string xiRegistryString, bool xiMachine) {
			WriteRegistryObject(
				xiName,
				xiCategory,
				xiRegistryString,
				xiMachine
				);
		}

		private void WriteRegistryObject(string xiName, string xiCategory, object xiRegistryObject, bool xiMachine) {
			// Eviction happens under the same lock as cache fills, so a concurrent read cannot
			// cache the old value after this write.
			lock (mRegistryCache.SyncRoot) {

				// Only the entry matching xiMachine is evicted; a user-level write leaves any
				// cached "-HKLM" entry for the same name in place.
				string lKey = xiCategory + "\\" + xiName + (xiMachine ? "-HKLM" : "");
				if (mRegistryCache.ContainsKey(lKey)) {
					mRegistryCache.Remove(lKey);
				}

				RegistryKey lRegistryRootCurrentUser = Registry.CurrentUser;
				RegistryKey lRegistryRootLocalMachine = Registry.LocalMachine;

				RegistryKey lRegistryWelnovanKey = null;
				RegistryKey lRegistryOfficeKey = null;
				RegistryKey lSoftwareSubKey = null;

				if (!xiMachine) {
					lSoftwareSubKey = lRegistryRootCurrentUser.OpenSubKey("Software", true);
					lRegistryWelnovanKey = lSoftwareSubKey.CreateSubKey("Welnovan");
					lRegistryOfficeKey = lRegistryWelnovanKey.CreateSubKey("Swiftlight");

					if (xiCategory != "") {
						// An empty category writes to the base key itself.
						lRegistryOfficeKey = lRegistryOfficeKey.CreateSubKey(xiCategory);
					}
				}
				else {
					// Unlike the user branch, this opens an existing key with write access and
					// creates no subkeys.
					lRegistryOfficeKey = lRegistryRootLocalMachine.OpenSubKey(@"Software\Welnovan\Swiftlight\" + xiCategory, true);
				}

				try {

					// An int is stored as a DWORD and a string as a string value, which the
					// readers above parse back.
					lRegistryOfficeKey.SetValue(xiName, xiRegistryObject);
				}
				catch (ArgumentException) {

					if (lRegistryOfficeKey != null) {
						lRegistryOfficeKey.Close();
					}

					if (lRegistryWelnovanKey != null) {
						lRegistryWelnovanKey.Close();
					}

					if (lSoftwareSubKey != null) {
						lSoftwareSubKey.Close();
					}

					// The keys are closed before the exception is rethrown to the caller.
					throw;
				}

				if (lRegistryOfficeKey != null) {
					lRegistryOfficeKey.Close();
				}

				if (lRegistryWelnovanKey != null) {
					lRegistryWelnovanKey.Close();
				}

				if (lSoftwareSubKey != null) {
					lSoftwareSubKey.Close();
				}
			}
		}
		#endregion

		#region Private File Methods

		private bool ReadFileBool(string xiName, out bool xoValue) {
			int lValue = 0;

			if (ReadFileInt(xiName, out lValue)) {
				if (
					(lValue == 0) ||
					(lValue == 1)
					) {

					// appSettings bools use the same 0 or 1 convention as the registry, so "true"
					// fails to parse and is rejected.
					xoValue = lValue == 1;
					return true;
				}
				else {
					xoValue = false;
					return false;
				}
			}
			else {
				xoValue = false;
				return false;
			}
		}

		private bool ReadFileInt(string xiName, out int xoValue) {
			string lValue = "";

			if (ReadFileString(xiName, out lValue)) {
				try {
					// Only FormatException is handled here; an overflowing number throws on to the
					// public reader, which returns the default.
					xoValue = int.Parse(lValue);
					return true;
				}
				catch (FormatException) {
					xoValue = int.MinValue;
					return false;
				}
			}
			else {
				xoValue = int.MinValue;
				return false;
			}
		}

		private bool ReadFileString(string xiName, out string xoValue) {
			// A cached name always reports success, so an appSettings value is read only once per
			// process.
			if (mCache.ContainsKey(xiName)) {
				xoValue = mCache[xiName] as string;
				return true;
			}
			else {
				xoValue = ConfigurationSettings.AppSettings.Get(xiName);
				if (xoValue != null) {
					// Misses are not cached, so a name absent from appSettings is looked up again
					// on each call.
					mCache.Add(xiName, xoValue);
					return true;
				}
				else {
					xoValue = string.Empty;
					return false;
				}
			}
		}

		#endregion

		/// <summary>
		/// Forces the next registry read of every key to go back to the registry; appSettings
		/// values stay cached.
		/// </summary>
		public void ClearRegistryCache() {
			mRegistryCache.Clear();
		}
	}
}
