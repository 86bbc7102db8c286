/*
 * Wraps a saved user permission report as a selectable list item, shows its fields for display and
 * writes description edits straight into the report. A description change raises a property change
 * notification and then calls the optional callback given at construction. Equality and hashing
 * use only FolderPath and UserName, compared case-insensitively with the invariant culture, so
 * items with different Id or report can still be equal.
 */
using RENBEDOR.Database.Models;
using RENBEDOR.ViewModel.Core;
using System;

namespace RENBEDOR.ViewModel.UserReport
{
	public class SavedUserReportListItemViewModel : ViewModelBase, IEquatable<SavedUserReportListItemViewModel>
	{
		#region Member Variables

		private bool _isSelected;
		/// <summary>
		/// Optional; when null, description edits still update the report but notify nothing else.
		/// </summary>
		private readonly Action<SavedUserReportListItemViewModel> OnUpdate;
		private readonly int _id;
		private readonly string _folderPath;
		private readonly string _userName;

		#endregion Member Variables

		#region Constructors

		internal SavedUserReportListItemViewModel( UserPermissionReport report,
																							int id,
																							string folderPath,
																							string userName,
																							Action<SavedUserReportListItemViewModel> onUpdate = null )
		{
			Report = report;
			OnUpdate = onUpdate;
			_id = id;
			_folderPath = folderPath;
			_userName = userName;
		}

		#endregion Constructors

		#region Properties

		internal UserPermissionReport Report { get; }

		public bool IsSelected
		{
			get => _isSelected;

			set => Set( ref _isSelected, value );
		}

		public int Id =>
			_id;

		public string FolderPath =>
			_folderPath;

		public string UserName =>
			_userName;

		public string Folder =>
			Report.Folder;

		public string ReportUser =>
			Report.ReportUser;

		/// <summary>
		/// "d" is the current culture's short date pattern, so the text varies by locale.
		/// </summary>
		public string Date =>
			Report.Date.ToString( "d" );

		public string Description
		{
			get => Report.Description;

			set
			{
				// Skipping equal values avoids redundant notifications and callback calls.
				if ( Report.Description != value )
				{
					Report.Description = value;
					RaisePropertyChanged( () =>
																 Description );
					// Runs after the notification, so the callback sees the updated report.
					UpdateDescription();
				}
			}
		}

		public string User =>
			Report.User;

		#endregion Properties

		#region Methods
		public bool Equals( SavedUserReportListItemViewModel other )
		{
			if ( other == null )
				return false;
			if ( ReferenceEquals( this, other ) )
				return true;
			return ( string.Compare( FolderPath,
															 other.FolderPath,
															 StringComparison.InvariantCultureIgnoreCase ) == 0 ) && ( string.Compare( UserName,
																																																		 other.UserName,
																																																		 StringComparison.InvariantCultureIgnoreCase ) == 0 );
		}
		private void UpdateDescription()
		{
			OnUpdate?.Invoke( this );
		}

		public override bool Equals( object obj )
		{
			if ( obj == null )
				return false;
			if ( ReferenceEquals( this, obj ) )
				return true;
			// Exact type match, so a derived instance never equals a base one.
			if ( obj.GetType() != GetType() )
				return false;
			return Equals( ( SavedUserReportListItemViewModel )obj );
		}

		public override int GetHashCode()
		{
			unchecked
			{
				int hashCode = FolderPath != null ? StringComparer.InvariantCultureIgnoreCase.GetHashCode( FolderPath ) : 0;
				// Multiplying by 397 before XOR makes field order matter; using Equals' comparer
				// keeps equal items hashing equal.
				hashCode = ( hashCode * 397 ) ^ ( UserName != null ? StringComparer.InvariantCultureIgnoreCase.GetHashCode( UserName ) : 0 );
				return hashCode;
			}
		}

		#endregion Methods
	}
}
