/*
 * Wraps a Product so its metadata entries can be read and written by key, through an indexer or
 * through named properties such as BrandName and Barcode. Every change goes straight into
 * Product.Metadata.
 */
using System.Linq;

namespace NorvoFen.Domain.Entities
{
	public class MetaProduct
	{
		public Product Product { get; private set; }
		public MetaProduct(Product product) { Product = product;}

		public string this[string index] 
		{
			get { return GetMetadata(index);}
			set { SetMetadata(index, value); }
		}

		void SetMetadata(string name, object value)
		{
			// Matching is exact and takes the first entry with the key, so any later duplicate of
			// that key is never updated.
			var item = Product.Metadata.FirstOrDefault(x => x.Key == name);
			if (item == null) 
			{ 
				// A new key stores a null value as an empty string, while an existing key set to
				// null keeps null.
				item = new ProductMetadata { Key = name, Value = value != null ? value.ToString() : string.Empty, Product = this.Product};
				Product.Metadata.Add(item);
			}
			else
			{
				item.Value = value != null? value.ToString() : null;
			}
		}

		string GetMetadata(string name)
		{
			var item = Product.Metadata.FirstOrDefault(x => x.Key == name);
			if (item == null)
			{
				// A key that is absent reads as an empty string.
				return string.Empty;
			}
			return item.Value;
		}
		
		public string BrandName { get { return GetMetadata("BrandName"); } set { SetMetadata("BrandName", value); }}
		public string Barcode { get { return GetMetadata("Barcode"); } set { SetMetadata("Barcode", value); }}
		public string Units { get { return GetMetadata("Units"); } set { SetMetadata("Units", value); }}
		public string UnitOfMeasure { get { return GetMetadata("UnitOfMeasure"); } set { SetMetadata("UnitOfMeasure", value); }}
	}
}
