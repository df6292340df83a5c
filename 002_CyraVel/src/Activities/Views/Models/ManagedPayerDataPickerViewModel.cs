/*
 * Lists a customer's saved payer data records as view models and lets the view pick one or mark
 * one for deletion. Each constructor loads the records once through
 * CurrentManagedPayerDataActivity for the customer id. The pick and delete methods query the
 * activity again and find the entity whose PayerData string equals that of the view model passed
 * in. A pick sets EntryIsSelected from whether a match was found, and a delete sets
 * SelectionAction, so the view can react to either change and then read SelectedManagedPayerData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using CyraVel.Activities.DataInteraction;
using CyraVel.Activities.Support.Enums.Views.ManagedPayerData;
using CyraVel.Data.RMS.Models;

namespace CyraVel.Activities.Views.Models
{
	/// <summary>
	/// View model for picking or deleting a customer's saved payer data. The selection is kept as
	/// the underlying entity.
	/// </summary>
	public class ManagedPayerDataPickerViewModel : INotifyPropertyChanged
	{
		#region private fields
		private bool _EntryIsSelected;
		private int _CustomerId;
		private ManagedPayerDataSelectionAction _SelectionAction;
		private ManagedPayerDataEntity _SelectedManagedPayerData;
		#endregion  private fields

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SelectManagedPayerDataRecord(ManagedPayerDataViewModel managedPayerDataViewModel)
		{
			// Set the matching cached record as the selected one
			_SelectedManagedPayerData = GetAllLocalCachedManagedPayerData()
				?.FirstOrDefault(mpd => mpd.PayerData == managedPayerDataViewModel.PayerData);

			// False where the activity returned null or no record has the same PayerData; with
			// duplicates the first match is kept.
			this.EntryIsSelected = _SelectedManagedPayerData != null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DeleteManagedPayerDataRecord(ManagedPayerDataViewModel managedPayerDataViewModel)
		{
			// Remember the record to be deleted
			_SelectedManagedPayerData = GetAllLocalCachedManagedPayerData()
				?.FirstOrDefault(mpd => mpd.PayerData == managedPayerDataViewModel.PayerData);

			// Set the delete action property
			SelectionAction = ManagedPayerDataSelectionAction.Delete;
		}

		#region public properties
		public string Title { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public IEnumerable<ManagedPayerDataViewModel> ManagedPayerData { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public bool EntryIsSelected { [MethodImpl(MethodImplOptions.NoInlining)] get { return _EntryIsSelected; } [MethodImpl(MethodImplOptions.NoInlining)] set { _EntryIsSelected = value; PropertyChangedInvoke(); } }
		public int CustomerId { [MethodImpl(MethodImplOptions.NoInlining)] get { return _CustomerId; } [MethodImpl(MethodImplOptions.NoInlining)] set { _CustomerId = value; PropertyChangedInvoke(); } }
		/// <summary>
		/// It has no setter and its field is written directly, so no change is raised for it;
		/// listeners learn of a new selection through EntryIsSelected or SelectionAction.
		/// </summary>
		public ManagedPayerDataEntity SelectedManagedPayerData { [MethodImpl(MethodImplOptions.NoInlining)] get { return _SelectedManagedPayerData; } }
		/// <summary>
		/// Enumerates ManagedPayerData, which builds a fresh view model per record on each
		/// enumeration; the count is 0 where the activity returned null.
		/// </summary>
		public int ManagedPayerDataRecordCount { [MethodImpl(MethodImplOptions.NoInlining)] get { return ManagedPayerData?.Count() ?? 0; } }

		public ManagedPayerDataSelectionAction SelectionAction { [MethodImpl(MethodImplOptions.NoInlining)] get { return _SelectionAction; } [MethodImpl(MethodImplOptions.NoInlining)] set { _SelectionAction = value; PropertyChangedInvoke(); } }
		#endregion public properties

		#region private methods
		// ReSharper disable once InconsistentNaming
		[MethodImpl(MethodImplOptions.NoInlining)]
		private LinkedList<ManagedPayerDataEntity> GetAllLocalCachedManagedPayerData()
		{
			// Runs the activity on every call, so each pick or delete queries it afresh instead of
			// reusing the list loaded by the constructor.
			List<ManagedPayerDataEntity> list = new CurrentManagedPayerDataActivity(CustomerId).Execute();

			return list == null ? null : new LinkedList<ManagedPayerDataEntity>(list);
		}
		#endregion private methods

		#region INotifyPropertyChanged Implementation
		public event PropertyChangedEventHandler PropertyChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PropertyChangedInvoke([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion  INotifyPropertyChanged Implementation

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ManagedPayerDataPickerViewModel()
		{
			// CustomerId stays 0 here, so the records loaded are those the activity returns for id
			// 0.
			this.Title = "Select/Delete Saved Payer Data";
			this.ManagedPayerData = GetAllLocalCachedManagedPayerData()
				?.Select(mpde => new ManagedPayerDataViewModel(mpde));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ManagedPayerDataPickerViewModel(int customerId)
		{
			_CustomerId = customerId;
			this.Title = "Select/Delete Saved Payer Data";
			// _CustomerId is set first because GetAllLocalCachedManagedPayerData reads CustomerId.
			// Writing the field directly raises no change event.
			this.ManagedPayerData = GetAllLocalCachedManagedPayerData()
				?.Select(mpde => new ManagedPayerDataViewModel(mpde));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static ManagedPayerDataViewModel GetCorrespondingManagedPayerData(ManagedPayerDataEntity managedPayerDataEntity)
		{
			return managedPayerDataEntity != null ? new ManagedPayerDataViewModel(managedPayerDataEntity) : null;
		}
	}
}
