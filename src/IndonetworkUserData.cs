/*
 * Holds one user record as plain get/set properties, each backed by a private field, with no
 * constructor or checks. Property names use lowercase with underscores, while the fields use
 * camelCase with a Value suffix. Until assigned, the string, array, object and nested-type
 * properties are null, the booleans are false and id is 0.
 */
using System.Diagnostics;

namespace Obsalin
{
    public class IndonetworkUserData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string aboutValue;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool anonymousValue;

		/// <summary>
		/// has_phone and is_phone_visible are separate flags, and nothing here ties either one to
		/// whether phone holds a value.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool hasPhoneValue;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int idValue;

		/// <summary>
		/// The images property stores and returns the same array reference, so changes to its
		/// elements show through every holder of that reference.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IndonetworkUserImages[] imagesValue;

		/// <summary>
		/// is_banned, is_business and anonymous are stored exactly as given, and no other property
		/// is derived from them.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isBannedValue;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isBusinessValue;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isPhoneVisibleValue;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string langValue;

		/// <summary>
		/// Typed as object, so locations accepts a value of any shape, and callers must check its
		/// runtime type before using it.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private object locationsValue;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string nameValue;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool nameProvidedValue;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string phoneValue;

		/// <summary>
		/// showroom_address is never created here, so readers must allow for null before using its
		/// members.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IndonetworkShowroomAddress showroomAddressValue;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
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
