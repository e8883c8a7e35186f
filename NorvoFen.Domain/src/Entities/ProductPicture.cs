using System;

namespace NorvoFen.Domain.Entities
{
	/// <summary>
	/// Entity representation of a picture of a Product.
	/// </summary>
	public class ProductPicture : Entity<Guid>
	{
		private Product _Product;

		public ProductPicture()
		{
		}

		/// <summary>
		/// Product associated to this picture
		/// </summary>
		public virtual Product Product
		{ 
			// Links the picture back to its product, the other side of Product.ProductPictures.
			get { return _Product; }
			set { _Product = value; }
		}
	}
}
