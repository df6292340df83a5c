/*
 * Holds a card expiration split into numeric Year and Month beside an OriginalData string; nothing
 * here checks them.
 */
namespace CyraVel.Activities.Support.DTO.Eft.XpressLink
{
	public class XpressLinkSeparatedExpiration
	{
		public int Year
		{
			get;
			set;
		}

		public int Month
		{
			get;
			set;
		}

		public string OriginalData
		{
			get;
			set;
		}

		public XpressLinkSeparatedExpiration()
		{
		}
	}

}
