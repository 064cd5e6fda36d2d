/*
 * Storage the controller depends on: a product query and an add.
 */
using System.Linq;
using test.Models.Entities;

namespace test.Models.Abstract
{
    public interface IProductRepository
    {
        IQueryable<Product> Products { get; }
        void AddProduct(Product product);
    }
}
