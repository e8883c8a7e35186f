/*
 * Store entity: a name plus the product aliases and registered prices tied to it.
 */
using System;
using System.Collections.Generic;

namespace NorvoFen.Domain.Entities
{
	/// <summary>
	/// Entity representation of a Store.
	/// </summary>
	public class Store: Entity<Guid>
	{
		private string _Name;
		private IList<ProductAlias> _ProductAliases;
		private IList<ProductPrice> _RegisteredPrices;

		public Store()
		{
			// Both lists start empty. Adding a price here does not set that price's Store, which
			// is a separate property.
			_ProductAliases = new List<ProductAlias>();
			_RegisteredPrices = new List<ProductPrice>();
		}
		
        public virtual string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

        public virtual IList<ProductAlias> ProductAliases
		{
			get { return _ProductAliases; }
			set { _ProductAliases = value; }
		}
		
        public virtual IList<ProductPrice> RegisteredPrices
		{
			get { return _RegisteredPrices; }
			set { _RegisteredPrices = value; }
		}
	}
}
