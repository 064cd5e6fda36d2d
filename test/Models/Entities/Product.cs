/*
 * Holds one product's id, name, description and decimal price, with no logic.
 */
namespace test.Models.Entities
{
    public class Product
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public decimal Price { get; set; }
    }
}
