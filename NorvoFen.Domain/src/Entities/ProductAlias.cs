using System;
using System.Collections.Generic;

namespace NorvoFen.Domain.Entities
{
	/// <summary>
	/// Entity representation of an alias of a presentation format.
	/// </summary>
	public class ProductAlias: Entity<Guid>
	{
		private string _Alias;
		private PresentationFormat _PresentationFormat;
		private IList<Store> _Stores;

		public ProductAlias()
		{
			// Starts empty; this is the other side of Store.ProductAliases.
			_Stores = new List<Store>();
		}
		
		/// <summary>
		/// Alias name
		/// </summary>
        public virtual string Alias
		{
			get { return _Alias; }
			set { _Alias = value; }
		}
		
        public virtual PresentationFormat PresentationFormat
		{
			get { return _PresentationFormat; }
			set { _PresentationFormat = value; }
		}

		/// <summary>
		/// Stores that use this alias.
		/// </summary>
        public virtual IList<Store> Stores
		{
			get { return _Stores; }
			set { _Stores = value; }
		}
	}
}
