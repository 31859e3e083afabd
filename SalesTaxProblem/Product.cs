/*
 * Product data only; in OrderItem.SalesTax, ProductType and Imported decide whether basic tax and
 * import duty apply.
 */
namespace SalesTaxProblem
{
    public enum ProductType { Book, Food, Medical, Other }

    public class Product
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public ProductType ProductType { get; set; }
        public bool Imported { get; set; }
        public decimal Price { get; set; }
    }
}
