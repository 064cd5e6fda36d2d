/*
 * MVC controller over an injected IProductRepository. Two actions render a ProductView of the
 * repository's products, as stored or ordered by name, and the POST-only AddProduct stores a
 * product and redirects to the Products action.
 */
using System.Linq;
using System.Web.Mvc;
using test.Models.Abstract;
using test.Models.Entities;
using test.Models.ViewModel;

namespace test.Controllers
{
    public class ProductController : Controller
    {
        private IProductRepository repository;

        public ProductController(IProductRepository repository)
        {
            this.repository = repository;
        }

        public ViewResult Products()
        {
            return View(new ProductView { Products = repository.Products });
        }

        public ViewResult ProductsSortByName()
        {
            // OrderBy on the IQueryable is deferred, so the sort runs only when Products is
            // enumerated.
            return View(new ProductView { Products = repository.Products.OrderBy(p => p.Name) });
        }

        [HttpPost]
        public ActionResult AddProduct(Product product)
        {
            repository.AddProduct(product);
            return RedirectToAction("Products");
        }
    }
}
