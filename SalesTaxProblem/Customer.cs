/*
 * A customer and its orders: CreateOrder ties a new order to this customer and appends it to
 * Orders before returning it.
 */
using System.Collections.Generic;

namespace SalesTaxProblem
{
    public class Customer
    {
        public string Name { get; set; }

        public List<Order> Orders { get; } = new List<Order>();

        public Order CreateOrder()
        {
            Order order = new Order(this);
            Orders.Add(order);
            return order;
        }
    }
}
