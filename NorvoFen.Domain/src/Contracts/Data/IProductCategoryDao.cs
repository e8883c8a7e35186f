using System;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Domain.Contracts.Data
{
    public interface IProductCategoryDao : IDao<ProductCategory, Guid>
    {
    }
}
