using System;
using System.Collections.Generic;

namespace NorvoFen.Domain.Entities
{
	/// <summary>
	/// Entity representation of a ProductCategory.
	/// </summary>
	public class ProductCategory: Entity<Guid>
	{
		private string _Name;
		private IList<Product> _Products;
		private IList<ProductCategory> _Subcategories;
		private ProductCategory _ParentCategory;
		
		public ProductCategory()
		{
			_Products = new List<Product>();
			// Both collections start empty, so a category can take products or children at once.
			_Subcategories = new List<ProductCategory>();
		}
		
		/// <summary>
		/// Category name
		/// </summary>
        public virtual string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}
		
		/// <summary>
		/// Collection of products that belong to this category.
		/// </summary>
        public virtual IList<Product> Products
		{
			get { return _Products; }
			set { _Products = value; }
		}
		
		/// <summary>
		/// Collection of categories that inherit from this one.
		/// </summary>
        public virtual IList<ProductCategory> Subcategories
		{
			get { return _Subcategories; }
			set { _Subcategories = value; }
		}
		
		/// <summary>
		/// Reference to the parent category, or null if this is a top level category.
		/// </summary>
        public virtual ProductCategory ParentCategory
		{
			get { return _ParentCategory; }
			set { _ParentCategory = value; }
		}
	}
}
