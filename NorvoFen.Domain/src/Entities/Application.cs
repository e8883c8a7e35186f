using System;
using System.Collections.Generic;

namespace NorvoFen.Domain.Entities
{
	/// <summary>
	/// Represents an aspplication inside the system.  Application entities are "owners" 
	/// of Users, Roles, Memberships, and Profiles.
	/// </summary>
	public class Application : Entity<Guid>
	{
		/// <summary>
		/// Name of this instance of an application.
		/// </summary>
		private string _ApplicationName;
		private string _Description;
		private IList<Membership> _Memberships;
		private IList<Role> _Roles;
		private IList<User> _Users;

		/// <summary>
		/// Creates an instance of an application.
		/// </summary>
		public Application() 
		{ 
			// Child collections start empty, so a new application can take members before it is
			// saved.
			_Memberships = new List<Membership>();
			_Roles = new List<Role>();
			_Users = new List<User>();
		}
		
		/// <summary>
		/// Gets the name of this application.
		/// </summary>
		public virtual string ApplicationName
		{ 
			get { return _ApplicationName; } 
			set { _ApplicationName = value; }
		}
		
		/// <summary>
		/// Gets the description for this application.
		/// </summary>
		public virtual string Description
		{ 
			get { return _Description; } 
			set { _Description = value; }
		}
		
		/// <summary>
		/// Gets a collection of Membership instances for this application.
		/// </summary>
		public virtual IList<Membership> Memberships
		{ 
			get { return _Memberships; } 
			set { _Memberships = value; }
		}
		
		/// <summary>
		/// Gets a collection of Role instances for this application.
		/// </summary>
		public virtual IList<Role> Roles
		{ 
			get { return _Roles; } 
			set { _Roles = value; }
		}
		
		/// <summary>
		/// Gets a collection of User instances for this application.
		/// </summary>
		public virtual IList<User> Users
		{ 
			get { return _Users; } 
			set { _Users = value; }
		}
	}
}
