using System;
using System.Data;

namespace VelriFen
{
	/// <summary>
	/// The read side of a profile: each overload gives the default when the section or entry is
	/// missing.
	/// </summary>
	public interface IProfileReadOnly
	{
		string GetValue(string pSection, string pEntry, string pDefault);
		int GetValue(string pSection, string pEntry, int pDefault);
		bool GetValue(string pSection, string pEntry, bool pDefault);
		DateTime GetValue(string pSection, string pEntry, DateTime pDefault);
	}

	/// <summary>
	/// A profile of settings organised in sections and entries.
	/// </summary>
	public interface IProfile : IProfileReadOnly, ICloneable
	{
		string Name			{ get; set; }
		string DefaultName	{ get; }
		bool ReadOnly		{ get; set; }

		void SetValue(string pSection, string pEntry, object pValue);
		void RemoveEntry( string pSection, string pEntry );
		void RemoveSection( string pSection );

		void SetDataSet(DataSet pDS);
		IProfileReadOnly CloneReadOnly ();
		
		//ChangeTracking
		event ProfileChangingHandler Changing;
		/// <summary>
		/// Changing is raised before a modification and Changed after it, and each has its own
		/// argument type.
		/// </summary>
		event ProfileChangedHandler Changed;
	}

	/// <summary>
	/// The kind of change made to a profile.
	/// </summary>
	public enum ProfileChangeType
	{
		/// <summary>
		/// The values are set explicitly so each kind keeps its number if members are added or
		/// reordered.
		/// </summary>
		Name = 0,
		ReadOnly = 1,
		SetValue = 2,
		RemoveEntry = 3,
		RemoveSection = 4,
		Other = 5
	}

	/// <summary>
	/// Handles the event raised after a profile has changed.
	/// </summary>
	public delegate void ProfileChangedHandler( object sender, ProfileChangedArgs e );
	
	/// <summary>
	/// Handles the event raised before a profile changes.
	/// </summary>
	/// <param name="sender">Sender of the event.</param>
	/// <param name="e">A ProfileChangingArgs-instance containing information about the triggered event.</param>
	public delegate void ProfileChangingHandler( object sender, ProfileChangingArgs e );

	/// <summary>
	/// Describes a change made to a profile.
	/// </summary>
	public class ProfileChangedArgs : EventArgs
	{
		public ProfileChangedArgs(ProfileChangeType pChangeType, string pSection, string pEntry, object pValue)
		{
			ChangeType = pChangeType;
			Section = pSection;
			Entry = pEntry;
			Value = pValue;
		}

		public ProfileChangeType ChangeType	{ get; private set; }
		public string Section				{ get; private set; }
		public string Entry					{ get; private set; }
		public object Value					{ get; private set; }
	}

	/// <summary>
	/// Describes a change about to be made to a profile; setting Cancel stops it.
	/// </summary>
	public class ProfileChangingArgs : ProfileChangedArgs
	{
		public ProfileChangingArgs(ProfileChangeType pChangeType, string pSection, string pEntry, object pValue)
			: base(pChangeType, pSection, pEntry, pValue)
		{
		}

		public bool Cancel { get; set; }
	}
}
