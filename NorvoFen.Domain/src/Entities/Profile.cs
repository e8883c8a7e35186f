using System;

namespace NorvoFen.Domain.Entities
{
	/// <summary>
	/// Profiles represent additional non-membership information about a User. 
	/// Profile fields are defined by the ProfilePropertyNames, ProfilePropertyDefaults, 
	/// and ProfilePropertyNames configuration settings. 
	/// With the exception of the Anonymous User, each User will have at most one Profile.
	/// </summary>
	public class Profile : User
	{
        /// <summary>
        /// PropertyNames gives, for each stored property, where its value sits in
        /// PropertyValueStrings or PropertyValueBinary.
        /// </summary>
        private string _PropertyNames;
        private string _PropertyValueStrings;
		
		/// <summary>
		/// Gets and sets a value that represents a binary object that contains all custom property values as serialized primitive data types.
		/// </summary>
        private byte[] _PropertyValueBinary;
		
        private DateTime _LastUpdatedDate;
		
        public Profile() { }
        /// <summary>
		/// Gets and sets the name of each profile property to be stored. 
		/// Together with the PropertyValueStrings and PropertyValueBinary properties, this property allows you to store profile properties and values in name/value pairs.
		/// </summary>
        public virtual string PropertyNames
        {
            get { return _PropertyNames; }
            set { _PropertyNames = value; }
        }

        /// <summary>
        /// Text values of the properties listed in PropertyNames.
        /// </summary>
        public virtual string PropertyValueStrings
        {
            get { return _PropertyValueStrings; }
            set { _PropertyValueStrings = value; }
        }

        /// <summary>
        /// Binary values of the properties listed in PropertyNames.
        /// </summary>
        public virtual byte[] PropertyValueBinary
        {
            get { return _PropertyValueBinary; }
            set { _PropertyValueBinary = value; }
        }

        /// <summary>
        /// The time the stored property values were last written.
        /// </summary>
        public virtual DateTime LastUpdatedDate
        {
            get { return _LastUpdatedDate; }
            set { _LastUpdatedDate = value; }
        }
	}
}
