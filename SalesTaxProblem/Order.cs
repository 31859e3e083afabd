/*
 * Keeps one OrderItem per added product. SalesTax and Total are set only by Complete, so they read
 * 0 before it is called and leave out products added after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SalesTaxProblem
{
    public class Order
    {
        public Order(Customer customer) { Customer = customer; }

        public Customer Customer { get; }

        public List<OrderItem> Items { get; } = new List<OrderItem>();

        public decimal SalesTax { get; private set; }

        public decimal Total { get; private set; }

        public void Add(Product product) { Items.Add(new OrderItem(product)); }

        public void Complete()
        {
            SalesTax = Items.Sum(item => item.SalesTax);
            Total = Items.Sum(item => item.Product.Price) + SalesTax;
        }
    }

    public class OrderItem
    {
        public OrderItem(Product product) { Product = product; }

        public Product Product { get; }

        /// <summary>
        /// 10% basic tax on all but books, food and medical products, plus 5% import duty on every
        /// imported product, rounded up to the nearest 0.05.
        /// </summary>
        public decimal SalesTax
        {
            get
            {
                bool exempt = Product.ProductType != ProductType.Other;
                decimal rate = (exempt ? 0m : 0.10m) + (Product.Imported ? 0.05m : 0m);
                // Multiplying by 20 and rounding up gives the next 0.05. For example, a 14.99
                // non-exempt product is taxed 1.499; times 20 that is 29.98, the ceiling is 30,
                // and 30 / 20 gives 1.50.
                return Math.Ceiling(Product.Price * rate * 20) / 20;
            }
        }
    }
}
