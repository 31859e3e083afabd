/*
 * Step definitions for the sales tax scenarios. Given and When steps build a customer, an order
 * and its products, and Then steps check the order's items, sales tax and total. Every product
 * goes through Add, which both adds it to the order and counts it, so the item-count check
 * compares the two. The tax and total checks read values that Order sets only in Complete, so a
 * scenario must complete the order before it reaches them.
 */
using System;
using MbUnit.Framework;
using TechTalk.SpecFlow;

namespace SalesTaxProblem.AcceptanceTests
{
    [Binding]
    public class OrderSteps
    {
        private Customer customer;
        private Order order;
        private int productsAdded;
        private string customerName;

        [Given("A Customer with Name (.*)")]
        public void GivenACustomerWithName(string name) { customer = new Customer { Name = name }; }

        [Given("a Customer")]
        public void GivenACustomer() { customer = new Customer(); }

        [When("the Customers name is (.*)")]
        public void WhenTheCustomersNameIs(string name) { customer.Name = customerName = name; }

        [Given("an order(?: thats in progress)?")]
        [When("I create an order")]
        public void CreateOrder() { order = customer.CreateOrder(); }

        [When("I add a product")]
        public void WhenIAddAProduct()
        {
            Add(new Product { Id = 1, Name = "A-Book", ProductType = ProductType.Book, Price = 12.49m });
        }

        [When("I add the following (?:imported )?products(?: to the inprogress order)?")]
        public void WhenIAddTheFollowingProducts(Table table)
        {
            foreach (TableRow row in table.Rows)
            {
                Add(new Product
                {
                    Id = int.Parse(row["Id"]),
                    Name = row["Name"],
                    ProductType = (ProductType)Enum.Parse(typeof(ProductType), row["ProductType"]),
                    Imported = bool.Parse(row["Imported"]),
                    Price = decimal.Parse(row["Price"], System.Globalization.CultureInfo.InvariantCulture)
                });
            }
        }

        [When("the order is completed")]
        public void WhenTheOrderIsCompleted() { order.Complete(); }

        [Then("a new order is created")]
        public void ThenANewOrderIsCreated()
        {
            Assert.IsTrue(customer.Orders.Contains(order), "The customer has no new order.");
            Assert.AreEqual(customerName, order.Customer.Name);
        }

        [Then("an order item should be added")]
        public void ThenAnOrderItemShouldBeAdded() { Assert.AreEqual(productsAdded, order.Items.Count); }

        [Then("the sales tax should be (.*)")]
        public void ThenTheSalesTaxShouldBe(decimal salesTax) { Assert.AreEqual(salesTax, order.SalesTax); }

        [Then("the total should be (.*)")]
        public void ThenTheTotalShouldBe(decimal total) { Assert.AreEqual(total, order.Total); }

        private void Add(Product product)
        {
            order.Add(product);
            productsAdded++;
        }
    }
}
