/*
 * Defines the row shape the repository hands back: the same order columns as Order, plus a
 * Verified flag and a child object whose Name the tests expect to be "Name" on every row.
 */
using System;

namespace EJGrid.Models
{
    public class EditableOrder
    {
        public int OrderID { get; set; }
        public string CustomerID { get; set; }
        public int? EmployeeID { get; set; }
        public DateTime? OrderDate { get; set; }
        public decimal? Freight { get; set; }
        public string ShipName { get; set; }
        public string ShipCity { get; set; }
        public string ShipPostalCode { get; set; }
        public string ShipCountry { get; set; }
        public bool Verified { get; set; }
        public ChildClass child { get; set; }
    }

    public class ChildClass
    {
        public string Name { get; set; }
    }
}
