/*
 * Two tests: one checks with a Moq mock that ProductController hands a posted product to its
 * repository and redirects to Products; the other saves a product to a temporary XML file under
 * pl-PL and reads it back under the invariant culture.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web.Mvc;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using test.Controllers;
using test.Models.Abstract;
using test.Models.Concrete;
using test.Models.Entities;

namespace testy
{
    [TestClass]
    public class ProductsRulesTest
    {
        [TestMethod]
        public void DodanieProduktuWracaDoListy()
        {
            Moq.Mock<IProductRepository> mock = new Moq.Mock<IProductRepository>();
            Product pr = new Product { Name = "produkt2" };

            // The cast throws InvalidCastException if AddProduct returns anything other than a
            // redirect.
            RedirectToRouteResult result = (RedirectToRouteResult)new ProductController(mock.Object).AddProduct(pr);

            mock.Verify(x => x.AddProduct(pr));
            Assert.AreEqual("Products", result.RouteValues["action"]);
        }

        [TestMethod]
        public void CenaZapisanaNiezaleznieOdKultury()
        {
            // A Polish culture writes a decimal comma; the file must read back the same price.
            string sciezka = Path.GetTempFileName();
            // GetTempFileName leaves the file empty, and XDocument.Load in the repository's
            // constructor needs a root element.
            File.WriteAllText(sciezka, "<Products />");
            // Kept so that finally can restore the thread's culture for later tests on this
            // thread.
            CultureInfo kultura = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
                new XMLProductRepository(sciezka).AddProduct(new Product { Id = 7, Name = "p", Price = 12.5m });
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

                // A second repository reads the file again instead of the first one's list, and
                // Single fails unless exactly one product was written.
                Product product = new XMLProductRepository(sciezka).Products.Single();
                Assert.AreEqual(7, product.Id);
                Assert.AreEqual(12.5m, product.Price);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = kultura;
                File.Delete(sciezka);
            }
        }
    }
}
