/*
 * Unit tests for ProductController. The first two give it a mocked product repository holding
 * three products and check the model of the view it returns: once in stored order and once sorted
 * by name. The third uses the XML-file repository and adds a product through the controller. It
 * then reads the controller's listing and a second repository on the same path to confirm that the
 * product was stored.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Linq;
using System.Web.Mvc;
using test.Models.Entities;
using test.Controllers;
using test.Models.Concrete;
using test.Models.Abstract;
using test.Models.ViewModel;

namespace testy
{
    [TestClass]
    public class ProductsTest
    {
        [TestMethod]
        public void WyswietlenieWszystkichProduktow()
        {
            //Przygotowujemy DANE.

            //Przygotowujemy mocka.
            Moq.Mock<IProductRepository> mock = new Moq.Mock<IProductRepository>();
            // Products returns the same three-item queryable on every read, so the count check
            // below expects 3.
            mock.Setup(x => x.Products).Returns(new Product[]
            {
                new Product {Id=1, Name="nazwa1"},
                new Product {Id=2, Name="nazwa2"},
                new Product {Id=3, Name="nazwa3"}
            }.AsQueryable());

            //Przygotowujemy kontroler.
            ProductController target = new ProductController(mock.Object);

            //Pobieramy produkty.
            var result = target.Products();
            
            // The cast throws, and so fails the test, if the action's model is not a ProductView.
            Product[] products = ((ProductView)result.Model).Products.ToArray();

            Assert.AreEqual(mock.Object.Products.Count(), products.Length);
            // The expected order matches the array order given to the mock, so this action must
            // not reorder products.
            Assert.AreEqual("nazwa1", products[0].Name);
            Assert.AreEqual("nazwa2", products[1].Name);
            Assert.AreEqual("nazwa3", products[2].Name);
            

        }
        [TestMethod]
        public void WyswietlenieWgNazwy()
        {
            //Przygotowujemy DANE.

            //Przygotowujemy mocka.
            Moq.Mock<IProductRepository> mock = new Moq.Mock<IProductRepository>();
            // The names are stored as c, d, b, so only an ascending sort by name yields the b, c,
            // d checked below.
            mock.Setup(x => x.Products).Returns(new Product[]
            {
                new Product {Id=1, Name="c"},
                new Product {Id=2, Name="d"},
                new Product {Id=3, Name="b"}
            }.AsQueryable());

            //Przygotowujemy kontroler.
            ProductController target = new ProductController(mock.Object);

            //Pobieramy produkty.
            var result = target.ProductsSortByName();
            
            Product[] products = ((ProductView)result.Model).Products.ToArray();

            Assert.AreEqual(mock.Object.Products.Count(), products.Length);
            Assert.AreEqual("b", products[0].Name);
            Assert.AreEqual("c", products[1].Name);
            Assert.AreEqual("d", products[2].Name);
            

        }
        [TestMethod]
        public void DodanieProduktuDoBazyXML()
        {
            //Przygotowujemy DANE.

            //dodajemy produkt
            string sciezka = "Resources/produkty.xml";
            // This test uses the real XML file, the copy of the shop's Resources/produkty.xml beside
            // the test assembly, not a mock. Each run adds a product to that file, so its contents
            // grow with every run.
            var repozytorium = new XMLProductRepository(sciezka);
            ProductController target = new ProductController(repozytorium);
            Random random = new Random();
            // Next() returns a non-negative int below int.MaxValue; used as the price, it tells
            // this run's product apart from earlier ones with the same name.
            int rand = random.Next();
            Product pr = new Product {Name="produkt1", Description="opis1", Price=Convert.ToDecimal(rand) };
            target.AddProduct(pr);

            //pobieramy wszystke produkty
            var result = target.Products();

            Product[] products = ((ProductView)result.Model).Products.ToArray();

            var lastProduct = products[products.Length - 1];
            // Compares with Product's Equals, so the added object must come back last in the
            // controller's listing.
            Assert.AreEqual(pr, lastProduct);

            //pobieramy dodana baze
            repozytorium = new XMLProductRepository(sciezka);

            // Of the products named like pr, Last picks the newest, because each run appends; Last
            // throws and fails the test if none match.
            Assert.AreEqual(pr.Name, repozytorium.Products.Where(x=>x.Name==pr.Name).Last().Name);
            Assert.AreEqual(pr.Description, repozytorium.Products.Where(x => x.Name == pr.Name).Last().Description);
            Assert.AreEqual(pr.Price, repozytorium.Products.Where(x => x.Name == pr.Name).Last().Price);
        }
    }
}
