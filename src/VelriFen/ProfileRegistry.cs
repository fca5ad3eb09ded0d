/*
 * Keeps profile values under HKEY_CURRENT_USER, using Name (or the company-and-product default) as
 * the root path and SectionPath to join a section to it. Reads return null for a missing subkey or
 * value, so Profile's typed reads fall back to their defaults. Writes create the subkey when
 * needed, and both deletes pass false so a missing key or value is not an error.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;

namespace VelriFen
{
	/// <summary>
	/// A profile kept in the registry: each section is a subkey of HKEY_CURRENT_USER\Name and
	/// each entry a value of that subkey.
	/// </summary>
	public class ProfileRegistry : Profile
	{
		public override string DefaultName
		{
			get { return @"Software\" + Application.CompanyName + @"\" + Application.ProductName; }
		}

		private string SectionPath(string pSection)
		{
			return Name + @"\" + pSection;
		}

		protected override string ReadValue(string pSection, string pEntry)
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SectionPath(pSection)))
			{
				object value = key == null ? null : key.GetValue(pEntry);
				// Any registry value kind is turned into invariant text, the form Profile's typed
				// reads parse.
				return value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
			}
		}

		protected override void WriteValue(string pSection, string pEntry, string pValue)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SectionPath(pSection)))
			{
				key.SetValue(pEntry, pValue);
			}
		}

		protected override void DeleteEntry(string pSection, string pEntry)
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SectionPath(pSection), true))
			{
				if (key != null)
				{
					key.DeleteValue(pEntry, false);
				}
			}
		}

		protected override void DeleteSection(string pSection)
		{
			Registry.CurrentUser.DeleteSubKeyTree(SectionPath(pSection), false);
		}
	}
}
