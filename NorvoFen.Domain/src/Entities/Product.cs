/*
 * Product entity holding a name and its categories, presentation formats, metadata entries and
 * pictures.
 */
using System;
using System.Collections.Generic;

namespace NorvoFen.Domain.Entities
{
	/// <summary>
	/// Entity representation of a Product.
	/// </summary>
	public class Product: Entity<Guid>
	{
		private string _Name;
		private IList<ProductCategory> _ProductCategories;
		private IList<PresentationFormat> _PresentationFormats;
        private IList<ProductMetadata> _Metadata;
        private IList<ProductPicture> _ProductPictures;
		
		public Product()
		{
			// All four lists start empty, so a new product can be filled without null checks. A
			// setter can still replace a list with null.
			_ProductCategories = new List<ProductCategory>();
			_PresentationFormats = new List<PresentationFormat>();
			_Metadata = new List<ProductMetadata>();
			_ProductPictures = new List<ProductPicture>();
		}
		
        public virtual string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

        public virtual IList<ProductCategory> ProductCategories
		{
			get { return _ProductCategories; }
			set { _ProductCategories = value; }
		}
		
        /// <summary>
        /// Each presentation format points back here through its own Product property. Adding one
        /// to this list does not set that link.
        /// </summary>
        public virtual IList<PresentationFormat> PresentationFormats
		{
			get { return _PresentationFormats; }
			set { _PresentationFormats = value; }
		}

		/// <summary>
		/// Key/value entries that MetaProduct looks up by key, using the first entry that has the
		/// key.
		/// </summary>
		public virtual IList<ProductMetadata> Metadata { get { return _Metadata; } set { _Metadata = value; } }

		public virtual IList<ProductPicture> ProductPictures { get { return _ProductPictures; } set { _ProductPictures = value; } }
	}
}
