using System;
using System.Collections.Generic;

namespace NorvoFen.Domain.Entities
{
	/// <summary>
	/// Represents an application role within the system.
	/// </summary>
	public class Role : Entity<Guid>
	{
		private string _RoleName;
		private string _Description;
		private Application _Application;
		private IList<User> _Users;

		public Role()
		{ 
			// Starts empty; this is the other side of User.Roles.
			_Users = new List<User>();
		}
		
		/// <summary>
		/// Gets the role name.
		/// </summary>
		public virtual string RoleName
		{ 
			get { return _RoleName; } 
			set { _RoleName = value; }
		}
		
		public virtual string Description
		{ 
			get { return _Description; } 
			set { _Description = value; }
		}
		
		/// <summary>
		/// Gets a reference to the "owner" application of this role.
		/// </summary>
		public virtual Application Application
		{
			get { return _Application; }
			set { _Application = value; }
		}

		/// <summary>
		/// The users in this role, which is the other side of User.Roles.
		/// </summary>
		public virtual IList<User> Users
		{ 
			get { return _Users; } 
			set { _Users = value; }
		}
	}
}
