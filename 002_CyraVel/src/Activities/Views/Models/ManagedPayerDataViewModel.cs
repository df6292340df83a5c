/*
 * Carries one saved payer data record in the plain fields a picker row displays. The values are
 * copied from a ManagedPayerDataEntity, or set one by one after the empty constructor. It raises
 * no change notifications, so later edits do not reach a bound view.
 */
using System.Runtime.CompilerServices;
using CyraVel.Data.RMS.Models;

namespace CyraVel.Activities.Views.Models
{
	public class ManagedPayerDataViewModel
	{
		#region  private propeties
		private int _Id;
		private string _PayerData;
		private string _AccountType;
		private string _AccountLastFour;
		private string _AccountExpiration;
		#endregion private properties

		#region public properties
		public int Id { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Id; } [MethodImpl(MethodImplOptions.NoInlining)] set { _Id = value; } }
		public string PayerData { [MethodImpl(MethodImplOptions.NoInlining)] get { return _PayerData; } [MethodImpl(MethodImplOptions.NoInlining)] set { _PayerData = value; } }
		public string AccountType { [MethodImpl(MethodImplOptions.NoInlining)] get { return _AccountType; } [MethodImpl(MethodImplOptions.NoInlining)] set { _AccountType = value; } }
		public string AccountLastFour { [MethodImpl(MethodImplOptions.NoInlining)] get { return _AccountLastFour; } [MethodImpl(MethodImplOptions.NoInlining)] set { _AccountLastFour = value; } }
		public string AccountExpiration { [MethodImpl(MethodImplOptions.NoInlining)] get { return _AccountExpiration; } [MethodImpl(MethodImplOptions.NoInlining)] set { _AccountExpiration = value; } }
		#endregion  public properties

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ManagedPayerDataViewModel()
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ManagedPayerDataViewModel(ManagedPayerDataEntity managedPayerDataEntity)
		{
			// Id takes the entity's CustomerId, so rows for the same customer share one Id, and
			// the picker tells them apart by PayerData. A null entity throws here.
			this.Id = managedPayerDataEntity.CustomerId;
			this.PayerData = managedPayerDataEntity.PayerData;
			// AccountType is kept as the text its ToString returns.
			this.AccountType = managedPayerDataEntity.AccountType.ToString();
			this.AccountLastFour = managedPayerDataEntity.AccountLastFour;
			this.AccountExpiration = managedPayerDataEntity.AccountExpiration;
		}
	}
}
