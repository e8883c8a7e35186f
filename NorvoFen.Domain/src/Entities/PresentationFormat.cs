using System;

namespace NorvoFen.Domain.Entities
{
	/// <summary>
	/// Entity representation of a presentation format of a Product.
	/// </summary>
	public class PresentationFormat: Entity<Guid>
	{
    	private string _Description;
		private string _MeasureUnit;
		private string _Dimensions;
		/// <summary>
		/// Quantity and Dimensions are free text, not numbers.
		/// </summary>
		private string _Quantity;
		private string _Barcode;
		private ComputedAggregates _Aggregates;
		private Product _Product;
		
		public PresentationFormat()
		{
			// Aggregates starts as an empty object, so its fields can be read without a null check
			// and are null until computed.
			_Aggregates = new ComputedAggregates();
		}

		/// <summary>
		/// Free text description of the product, this field serves to add additional information to the details of this product.
		/// </summary>
		public virtual string Description
		{
			get { return _Description; }
			set { _Description = value; }
		}
		
		public virtual string MeasureUnit
		{
			get { return _MeasureUnit; }
			set { _MeasureUnit = value; }
		}
		
		public virtual string Dimensions
		{
			get { return _Dimensions; }
			set { _Dimensions = value; }
		}
		
		public virtual string Quantity
		{
			get { return _Quantity; }
			set { _Quantity = value; }
		}
		
		/// <summary>
		/// This barcode belongs to the format, so one product can have a different barcode for each
		/// format.
		/// </summary>
		public virtual string Barcode
		{
			get { return _Barcode; }
			set { _Barcode = value; }
		}
		
		/// <summary>
		/// The aggregates are filled by IPresentationFormatDao.UpdatePresentationFormatAggregates.
		/// NHibernate hands a null for aggregates not yet computed, so they stay an empty object.
		/// </summary>
		public virtual ComputedAggregates Aggregates
		{
			get { return _Aggregates; }
			set { _Aggregates = value ?? new ComputedAggregates(); }
		}

		/// <summary>
		/// Product associated to this Barcode
		/// </summary>
		public virtual Product Product
		{ 
			get { return _Product; }
			set { _Product = value; }
		}
	}
}
