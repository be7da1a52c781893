/*
 * Holds one user record as flat properties: text fields, flags, an int id, an image array, an
 * untyped locations value and a showroom address. Each lowercase, underscore-named property reads
 * and writes its own backing field with no checks or conversion, so nulls and empty arrays are
 * stored exactly as given.
 */
namespace Obsalin
{
	public class IndonetworkUserData
	{
		/// <summary>
		/// Backing fields are hidden from debugger variable views, so only the public properties
		/// are visible there.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string aboutValue;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool anonymousValue;

		/// <summary>
		/// phone, has_phone and is_phone_visible are stored independently. Setting one never
		/// updates the others, so the three can disagree.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool hasPhoneValue;

		/// <summary>
		/// When unset, id defaults to 0, and this class alone cannot tell that apart from a real id
		/// of 0.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int idValue;

		/// <summary>
		/// The getter hands back the same array reference, so any change a caller makes to its
		/// elements is seen by every other holder of this object.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private IndonetworkUserImages[] imagesValue;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool isBannedValue;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool isBusinessValue;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool isPhoneVisibleValue;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string langValue;

		/// <summary>
		/// Typed as object, so this class imposes no shape on locations; readers must inspect or
		/// cast the stored value themselves.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private object locationsValue;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string nameValue;

		/// <summary>
		/// name_provided is kept separately from name and is not derived from whether name is
		/// empty.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool nameProvidedValue;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string phoneValue;

		/// <summary>
		/// This reference field stays null until it is assigned.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private IndonetworkShowroomAddress showroomAddressValue;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string verificationStatusValue;

		public string about
		{
			get
			{
				return aboutValue;
			}
			set
			{
				aboutValue = value;
			}
		}

		public bool anonymous
		{
			get
			{
				return anonymousValue;
			}
			set
			{
				anonymousValue = value;
			}
		}

		public bool has_phone
		{
			get
			{
				return hasPhoneValue;
			}
			set
			{
				hasPhoneValue = value;
			}
		}

		public int id
		{
			get
			{
				return idValue;
			}
			set
			{
				idValue = value;
			}
		}

		public IndonetworkUserImages[] images
		{
			get
			{
				return imagesValue;
			}
			set
			{
				imagesValue = value;
			}
		}

		public bool is_banned
		{
			get
			{
				return isBannedValue;
			}
			set
			{
				isBannedValue = value;
			}
		}

		public bool is_business
		{
			get
			{
				return isBusinessValue;
			}
			set
			{
				isBusinessValue = value;
			}
		}

		public bool is_phone_visible
		{
			get
			{
				return isPhoneVisibleValue;
			}
			set
			{
				isPhoneVisibleValue = value;
			}
		}

		public string lang
		{
			get
			{
				return langValue;
			}
			set
			{
				langValue = value;
			}
		}

		public object locations
		{
			get
			{
				return locationsValue;
			}
			set
			{
				locationsValue = value;
			}
		}

		public string name
		{
			get
			{
				return nameValue;
			}
			set
			{
				nameValue = value;
			}
		}

		public bool name_provided
		{
			get
			{
				return nameProvidedValue;
			}
			set
			{
				nameProvidedValue = value;
			}
		}

		public string phone
		{
			get
			{
				return phoneValue;
			}
			set
			{
				phoneValue = value;
			}
		}

		public IndonetworkShowroomAddress showroom_address
		{
			get
			{
				return showroomAddressValue;
			}
			set
			{
				showroomAddressValue = value;
			}
		}

		public string verification_status
		{
			get
			{
				return verificationStatusValue;
			}
			set
			{
				verificationStatusValue = value;
			}
		}
	}
}
