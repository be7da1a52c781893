/*
 * Wraps a single IndonetworkUserData in a plain get/set property named data.
 */
namespace Obsalin
{
	public class IndonetworkUser
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private IndonetworkUserData userData;

		public IndonetworkUserData data
		{
			get
			{
				return userData;
			}
			set
			{
				userData = value;
			}
		}
	}
}
