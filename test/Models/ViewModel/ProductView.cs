/*
 * Wraps a sequence of Product entities as a single model object.
 */
using System.Collections.Generic;
using test.Models.Entities;

namespace test.Models.ViewModel
{
    public class ProductView
    {
        public IEnumerable<Product> Products { get; set; }
    }
}
