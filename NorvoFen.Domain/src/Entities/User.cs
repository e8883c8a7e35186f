using System;
using System.Collections.Generic;

namespace NorvoFen.Domain.Entities
{
	/// <summary>
	/// Represents an aspplication user within the system.
	/// </summary>
	public class User : Entity<Guid>
	{
		/// <summary>
		/// Name of this user for a specific application.
		/// </summary>
		private string _UserName;
		/// <summary>
		/// Marks users who have no named account.
		/// </summary>
		private bool _IsAnonymous;
		private DateTime _LastActivityDate;
		private Application _Application;
		private IList<Role> _Roles;
        /// <summary>
        /// Every price this user has reported.
        /// </summary>
        private IList<ProductPrice> _PriceIndices;

        public User()
		{ 
			// Both collections start empty, so prices and roles can be added at once.
			_PriceIndices = new List<ProductPrice>();
			_Roles = new List<Role>();
		}
		
		/// <summary>
		/// Gets the user name.
		/// </summary>
		public virtual string UserName
		{ 
			get { return _UserName; }
			set { _UserName = value; }
		}
		
		/// <summary>
		/// Gets a value indicating if the user is anonymous.
		/// </summary>
		public virtual bool IsAnonymous
		{ 
			get { return _IsAnonymous; }
			set { _IsAnonymous = value; }
		}
		
		/// <summary>
		/// Gets the date when the user was last seen by the system.
		/// </summary>
		public virtual DateTime LastActivityDate
		{ 
			get { return _LastActivityDate; }
			set { _LastActivityDate = value; }
		}
				
		/// <summary>
		/// The collection of PriceIndices created by this user
		/// </summary>
		public virtual IList<ProductPrice> PriceIndices 
		{ 
			get { return _PriceIndices; }
			set { _PriceIndices = value; }
		}

		/// <summary>
		/// Gets the reference to the "owner" application of this user.
		/// </summary>
		public virtual Application Application
		{ 
			get { return _Application; }
			set { _Application = value; }
		}
				
		/// <summary>
		/// Gets a collection of Role instances for this user.
		/// </summary>
		public virtual IList<Role> Roles 
		{ 
			get { return _Roles; }
			set { _Roles = value; }
		}
	}
}
