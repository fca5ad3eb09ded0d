using System;
using System.Data;
using System.Globalization;

namespace VelriFen
{
	/// <summary>
	/// The common part of every profile: its name, the read-only rule, the change events and the
	/// typed reads. A derived class only stores and removes the values, kept as invariant strings,
	/// so a value reads back as it was written whatever the current culture.
	/// </summary>
	public abstract class Profile : IProfile
	{
		private string	_name;
		private bool	_readOnly;

		public event ProfileChangingHandler Changing;
		public event ProfileChangedHandler Changed;

		public abstract string DefaultName { get; }

		/// <summary>
		/// The stored text of the entry, or null when the section or the entry is missing.
		/// </summary>
		protected abstract string ReadValue(string pSection, string pEntry);
		protected abstract void WriteValue(string pSection, string pEntry, string pValue);
		protected abstract void DeleteEntry(string pSection, string pEntry);
		protected abstract void DeleteSection(string pSection);

		public string Name
		{
			get { return _name ?? DefaultName; }
			set
			{
				if (RaiseChanging(ProfileChangeType.Name, null, null, value))
				{
					_name = value;
					RaiseChanged(ProfileChangeType.Name, null, null, value);
				}
			}
		}

		public bool ReadOnly
		{
			get { return _readOnly; }
			set
			{
				if (RaiseChanging(ProfileChangeType.ReadOnly, null, null, value))
				{
					_readOnly = value;
					RaiseChanged(ProfileChangeType.ReadOnly, null, null, value);
				}
			}
		}

		public void SetValue(string pSection, string pEntry, object pValue)
		{
			VerifyNotReadOnly();
			if (RaiseChanging(ProfileChangeType.SetValue, pSection, pEntry, pValue))
			{
				// DateTime is written in the round-trip format; every other value as its
				// invariant text.
				string text = pValue is DateTime ?
					((DateTime)pValue).ToString("o", CultureInfo.InvariantCulture) :
					Convert.ToString(pValue, CultureInfo.InvariantCulture);
				WriteValue(pSection, pEntry, text);
				RaiseChanged(ProfileChangeType.SetValue, pSection, pEntry, pValue);
			}
		}

		public void RemoveEntry(string pSection, string pEntry)
		{
			VerifyNotReadOnly();
			if (RaiseChanging(ProfileChangeType.RemoveEntry, pSection, pEntry, null))
			{
				DeleteEntry(pSection, pEntry);
				RaiseChanged(ProfileChangeType.RemoveEntry, pSection, pEntry, null);
			}
		}

		public void RemoveSection(string pSection)
		{
			VerifyNotReadOnly();
			if (RaiseChanging(ProfileChangeType.RemoveSection, pSection, null, null))
			{
				DeleteSection(pSection);
				RaiseChanged(ProfileChangeType.RemoveSection, pSection, null, null);
			}
		}

		public string GetValue(string pSection, string pEntry, string pDefault)
		{
			return ReadValue(pSection, pEntry) ?? pDefault;
		}

		public int GetValue(string pSection, string pEntry, int pDefault)
		{
			string text = ReadValue(pSection, pEntry);
			return text == null ? pDefault : Convert.ToInt32(text, CultureInfo.InvariantCulture);
		}

		public bool GetValue(string pSection, string pEntry, bool pDefault)
		{
			string text = ReadValue(pSection, pEntry);
			return text == null ? pDefault : Convert.ToBoolean(text, CultureInfo.InvariantCulture);
		}

		public DateTime GetValue(string pSection, string pEntry, DateTime pDefault)
		{
			string text = ReadValue(pSection, pEntry);
			return text == null ? pDefault : DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
		}

		/// <summary>
		/// Each table is a section named by its TableName and each column an entry, with the
		/// values of the table's first row.
		/// </summary>
		public void SetDataSet(DataSet pDS)
		{
			foreach (DataTable table in pDS.Tables)
			{
				if (table.Rows.Count == 0)
				{
					continue;
				}
				foreach (DataColumn column in table.Columns)
				{
					SetValue(table.TableName, column.ColumnName, table.Rows[0][column]);
				}
			}
		}

		public IProfileReadOnly CloneReadOnly()
		{
			Profile profile = (Profile)Clone();
			profile._readOnly = true;
			return profile;
		}

		/// <summary>
		/// The copy has the same name and settings store but none of the event handlers.
		/// </summary>
		public object Clone()
		{
			Profile profile = (Profile)MemberwiseClone();
			profile.Changing = null;
			profile.Changed = null;
			return profile;
		}

		private void VerifyNotReadOnly()
		{
			if (_readOnly)
			{
				throw new InvalidOperationException("The profile '" + Name + "' is read-only.");
			}
		}

		/// <summary>
		/// Returns false when a handler cancelled the change.
		/// </summary>
		private bool RaiseChanging(ProfileChangeType pChangeType, string pSection, string pEntry, object pValue)
		{
			if (Changing == null)
			{
				return true;
			}
			ProfileChangingArgs args = new ProfileChangingArgs(pChangeType, pSection, pEntry, pValue);
			Changing(this, args);
			return !args.Cancel;
		}

		private void RaiseChanged(ProfileChangeType pChangeType, string pSection, string pEntry, object pValue)
		{
			if (Changed != null)
			{
				Changed(this, new ProfileChangedArgs(pChangeType, pSection, pEntry, pValue));
			}
		}
	}
}
