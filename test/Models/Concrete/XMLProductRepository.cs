/*
 * Implements IProductRepository over an XML file whose root holds Product elements with Id, Name,
 * Description and Price children. Queries run against the in-memory list, so later changes to the
 * file are not seen.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using test.Models.Abstract;
using test.Models.Entities;

namespace test.Models.Concrete
{
    /// <summary>
    /// Products kept in an XML file: read once when created, written back whole on each change.
    /// </summary>
    public class XMLProductRepository : IProductRepository
    {
        private string path;
        private List<Product> products;

        public XMLProductRepository(string path)
        {
            this.path = path;
            // A missing Id or Price element makes its cast throw ArgumentNullException, while a
            // missing Name or Description gives null.
            products = XDocument.Load(path).Root.Elements("Product").Select(x => new Product
            {
                Id = (int)x.Element("Id"),
                Name = (string)x.Element("Name"),
                Description = (string)x.Element("Description"),
                Price = (decimal)x.Element("Price")
            }).ToList();
        }

        public IQueryable<Product> Products
        {
            get { return products.AsQueryable(); }
        }

        public void AddProduct(Product product)
        {
            // A null Name or Description is saved as an empty element, which reads back as an
            // empty string rather than null.
            products.Add(product);
            // XElement writes numbers in the invariant culture.
            new XElement("Products", products.Select(p => new XElement("Product",
                new XElement("Id", p.Id),
                new XElement("Name", p.Name),
                new XElement("Description", p.Description),
                new XElement("Price", p.Price)))).Save(path);
        }
    }
}
