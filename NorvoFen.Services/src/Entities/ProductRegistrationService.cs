/*
 * Registers new products and price reports through data-access objects assigned to its properties,
 * none of which are created here. RegisterProduct builds a product from the request, lets a
 * MetaProduct wrapper hold the brand, barcode and metadata, then stores the product, a
 * presentation format for it and two lookup aliases, and returns the format. RegisterPrice loads
 * the format and the user by id, builds a price record from the request and stores it. Each
 * property a method uses must be set before that method is called.
 */
using System;
using System.Linq;
using NorvoFen.Domain.Contracts.Services;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Entities;


namespace NorvoFen.Services.Entities
{
    public class ProductRegistrationService : IProductRegistrationService
    {
        #region *** Properties Section ***
        public IProductDao ProductDao { get; set; }

        public IProductCategoryDao ProductCategoryDao { get; set; }

        public IProductAliasDao ProductAliasDao { get; set; }

        public IPresentationFormatDao PresentationFormatDao { get; set; }

        public IUserDao UserDao { get; set; }

        public IProductPriceDao ProductPriceDao { get; set; }

        public IStoreDao StoreDao { get; set; }

        #endregion

        #region *** Production Methods Section ***
        /// <summary>
        /// Saves the product, then its presentation format, then two aliases, so each later step
        /// can refer to an entity already stored.
        /// </summary>
        public PresentationFormat RegisterProduct(ProductRegistrationRequest request)
        {
            var prod = new Product { Name = request.ProductName};
            var metaProd = new MetaProduct(prod);
            metaProd.BrandName = request.BrandName;            
            metaProd.Barcode = request.Barcode;

            // Metadata entries with a null or empty key are skipped.
            foreach (var pair in request.Metadata)
            {
                if (!string.IsNullOrEmpty(pair.Key))
                    metaProd[pair.Key] = pair.Value;
            }
            this.ProductDao.SaveOrUpdate(metaProd.Product);


            // The description joins name, brand, units and unit of measure with single spaces and
            // trims only the ends; for example "Milk", "Acme", "1", "L" gives "Milk Acme 1 L",
            // while a missing brand gives "Milk  1 L" with a double inner space.
            var frm = new PresentationFormat
              {
                  Product = metaProd.Product,
                  Description= string.Join(" ",new string[] {metaProd.Product.Name, metaProd.BrandName, metaProd.Units, metaProd.UnitOfMeasure}).Trim(),
                  Barcode = request.Barcode,
                  Quantity = metaProd.Units,
                  MeasureUnit = metaProd.UnitOfMeasure

              };
            this.PresentationFormatDao.Save(frm);


            // Alias by barcode
            ProductAlias alias = new ProductAlias
            {
                PresentationFormat = frm,
                Alias = request.Barcode
            };
            // The barcode alias lets an exact alias lookup, as done when evaluating pictures,
            // resolve a scanned code back to this format.
            this.ProductAliasDao.Save(alias);

            // Alias by Description 
            alias = new ProductAlias
            {
                PresentationFormat = frm,
                Alias = frm.Description
            };
            // The description alias must match the stored text exactly, spacing included, to be
            // found by that same lookup.
            this.ProductAliasDao.Save(alias);

            return frm;
            
        }

        public ProductPrice RegisterPrice(PriceRegistrationRequest request)
        {

            var format = this.PresentationFormatDao.Get(request.PresentationFormatId);
            var user = this.UserDao.Get(request.UserId);
            // Every price is recorded against the default store, whatever the coordinates.
            var store = this.StoreDao.GetDefaultStore();

            // One timestamp feeds both Date and Time so they always agree.
            var date = DateTime.Now;

            // Price, sale flag and coordinates are copied from the request unchanged.
            ProductPrice price = new ProductPrice
            {
               
                User= user,
                PresentationFormat = format,
                Latitude = request.Latitude,
                Longitude = request.Longitude,
                Price = request.Price,
                Store = store,
                Sale = request.Sale,
                Date= date,
                Time= date.TimeOfDay                

            }; 
            
            
            this.ProductPriceDao.SaveOrUpdate(price);
            // The caller gets the same object that was handed to SaveOrUpdate.
            return price;
        }
        #endregion
    }
}
