using System;

namespace NorvoFen.Domain.Entities
{
	/// <summary>
	/// Sign-in data of a user: it shares its Id with the User it belongs to.
	/// </summary>
	public class Membership : Entity<Guid>
	{
		private string _Email;
		private string _Password;
		private string _PasswordSalt;
		private DateTime _CreationDate;
		private DateTime _LastLoginDate;

		public virtual string Email
		{
			get { return _Email; }
			set { _Email = value; }
		}

		/// <summary>
		/// The password's hash, never the password itself.
		/// </summary>
		public virtual string Password
		{
			get { return _Password; }
			set { _Password = value; }
		}

		public virtual string PasswordSalt
		{
			get { return _PasswordSalt; }
			set { _PasswordSalt = value; }
		}

		public virtual DateTime CreationDate
		{
			get { return _CreationDate; }
			set { _CreationDate = value; }
		}

		public virtual DateTime LastLoginDate
		{
			get { return _LastLoginDate; }
			set { _LastLoginDate = value; }
		}
	}
}
