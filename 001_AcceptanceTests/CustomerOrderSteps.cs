/*
 * Step definitions that create an order through a Customer, then check that the customer's Orders
 * holds it and that the order leads back to a customer with the given name.
 */
using MbUnit.Framework;
using SalesTaxProblem;
using TechTalk.SpecFlow;

namespace AcceptanceTests
{
    [Binding]
    public class CustomerOrderSteps
    {
        private Customer customer;
        private Order order;
        /// <summary>
        /// Holds the step's own input for the Then check; it stays null when no name step ran,
        /// which matches a new customer's null Name.
        /// </summary>
        private string customerName;

        [Given("I have a Customer")]
        public void GivenIHaveACustomer() { customer = new Customer(); }

        [Given("the Customers name is (.*)")]
        public void GivenTheCustomersNameIs(string name) { customer.Name = customerName = name; }

        [When("I create an order")]
        public void WhenICreateAnOrder() { order = customer.CreateOrder(); }

        [Then("an new order is created")]
        public void ThenAnNewOrderIsCreated()
        {
            Assert.IsTrue(customer.Orders.Contains(order), "The customer has no new order.");
            Assert.AreEqual(customerName, order.Customer.Name);
        }
    }
}
