using System;
using System.Data;

namespace VelriFen
{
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
}
