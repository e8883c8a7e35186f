/*
 * A single key/value metadata entry of a product. MetaProduct creates these entries and reads them
 * by key.
 */
using System;

namespace NorvoFen.Domain.Entities
{
	/// <summary>
	/// Entity representation of a metadata entry of a Product.
	/// </summary>
	public class ProductMetadata: Entity<Guid>
	{
        private string _Key;
		private string _Value;
		private Product _Product;

		public ProductMetadata()
		{
		}
		
		public virtual string Key
		{
			get { return _Key; }
			set { _Key = value; }
		}
        /// <summary>
        /// This can hold null when MetaProduct sets an existing key to null.
        /// </summary>
        public virtual string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

		public virtual Product Product
		{ 
			get { return _Product; }
			set { _Product = value; }
		}
	}
}
