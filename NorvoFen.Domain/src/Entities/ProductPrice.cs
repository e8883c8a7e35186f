using System;

namespace NorvoFen.Domain.Entities
{
	/// <summary>
	/// Entity representation of a ProductPrice. This basically represents an indicator
	/// of how much a presentation format is sold at, on a given store, at a given geolocation
	/// </summary>
    public class ProductPrice: Entity<Guid>
    {
    	/// <summary>
    	/// Coordinates are decimals, so a position keeps all its digits exactly.
    	/// </summary>
    	private decimal _Latitude;
    	private decimal _Longitude;
    	private decimal _Price;
    	/// <summary>
    	/// Marks a price as a sale price.
    	/// </summary>
    	private bool _Sale;
    	/// <summary>
    	/// Date and Time are nullable and separate, so a report can hold a date without a time of
    	/// day.
    	/// </summary>
    	private DateTime? _Date;
    	private TimeSpan? _Time;
    	/// <summary>
    	/// The user who reported the price, the other side of User.PriceIndices.
    	/// </summary>
    	private User _User;
    	private Store _Store;
    	private PresentationFormat _PresentationFormat;
    	
    	public ProductPrice()
    	{
    	}
    	
    	public virtual decimal Latitude
    	{
    		get { return _Latitude; }
    		set { _Latitude = value; }
    	}
    	
    	public virtual decimal Longitude
    	{
    		get { return _Longitude; }
    		set { _Longitude = value; }
    	}
    	
    	public virtual decimal Price
    	{
    		get { return _Price; }
    		set { _Price = value; }
    	}
    	
    	public virtual bool Sale
    	{
    		get { return _Sale; }
    		set { _Sale = value; }
    	}
    	
    	public virtual DateTime? Date
    	{
    		get { return _Date; }
    		set { _Date = value; }
    	}
    	
    	public virtual TimeSpan? Time
    	{
    		get { return _Time; }
    		set { _Time = value; }
    	}

		/// <summary>
		/// Gets the user.
		/// </summary>
		public virtual User User
		{ 
			get { return _User; }
			set { _User = value; }
		}
    	
    	/// <summary>
    	/// The store where the price was seen, the other side of Store.RegisteredPrices.
    	/// </summary>
    	public virtual Store Store
    	{
    		get { return _Store; }
    		set { _Store = value; }
    	}
        
        public virtual PresentationFormat PresentationFormat
        {
            get { return _PresentationFormat; }
            set { _PresentationFormat = value; }
        }
    }
}
