using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Linq.Expressions;
using System.Reflection;
using System.Data.Entity;

namespace EJGrid.Models
{
    /// <summary>
    /// Static class which will simplify the task of getting and setting data in database for EJ DataManager demos.
    /// </summary>
    public static class OrderRepository
    {
        public static NORTHWNDEntities1 obj = new NORTHWNDEntities1();
        /// <summary>
        /// Gets all order records in the database for EJ DataManager demos.
        /// </summary>
        /// <returns>The list of all order records in the database.</returns>
        public static IList<EditableOrder> GetAllRecords()
        {
            // Only the first 200 rows are read, so the returned list never holds more than 200
            // orders.
            var orderResults = new NORTHWNDEntities1().Orders.Take(200);
            var parameter = Expression.Parameter(typeof(Order), "ord");
            var myOrder = Expression.New(typeof(EditableOrder).GetConstructor(new Type[] { }));
            // The projection is built as an expression tree so that LINQ to Entities can turn it
            // into SQL that selects only these nine columns. Members are looked up by accessor
            // name, so renaming a property compiles but fails here at runtime.
            var mappingFromorderToMyorder = Expression.MemberInit(myOrder,
            Expression.Bind(typeof(EditableOrder).GetMethod("set_OrderID"), Expression.Property(parameter, typeof(Order).GetMethod("get_OrderID"))),
            Expression.Bind(typeof(EditableOrder).GetMethod("set_CustomerID"), Expression.Property(parameter, typeof(Order).GetMethod("get_CustomerID"))),
            Expression.Bind(typeof(EditableOrder).GetMethod("set_EmployeeID"), Expression.Property(parameter, typeof(Order).GetMethod("get_EmployeeID"))),
            Expression.Bind(typeof(EditableOrder).GetMethod("set_Freight"), Expression.Property(parameter, typeof(Order).GetMethod("get_Freight"))),
            Expression.Bind(typeof(EditableOrder).GetMethod("set_ShipCity"), Expression.Property(parameter, typeof(Order).GetMethod("get_ShipCity"))),
            Expression.Bind(typeof(EditableOrder).GetMethod("set_OrderDate"), Expression.Property(parameter, typeof(Order).GetMethod("get_OrderDate"))),
            Expression.Bind(typeof(EditableOrder).GetMethod("set_ShipName"), Expression.Property(parameter, typeof(Order).GetMethod("get_ShipName"))),
            Expression.Bind(typeof(EditableOrder).GetMethod("set_ShipCountry"), Expression.Property(parameter, typeof(Order).GetMethod("get_ShipCountry"))),
            Expression.Bind(typeof(EditableOrder).GetMethod("set_ShipPostalCode"), Expression.Property(parameter, typeof(Order).GetMethod("get_ShipPostalCode")))
            );
            // The list is built before the loop, so child and Verified are set in memory and are
            // never part of the query.
            var orderlist = orderResults.Select(Expression.Lambda<Func<Order, EditableOrder>>(mappingFromorderToMyorder, parameter)).ToList();
            foreach (var order in orderlist)
            {
                order.child = new ChildClass() { Name = "Name" };
                // Freight of exactly 30 leaves the order not verified.
                if (order.Freight > 30)
                    order.Verified = true;
                else
                    order.Verified = false;
            }
            return orderlist;
        }

        /// <summary>
        /// Updates an order record in the database.
        /// </summary>
        /// <param name="order">The Order object which has to be updated.</param>
        /// <returns>The list of all order records in the database.</returns>
        public static IList<EditableOrder> Update(Order order)
        {
            var obj = new NORTHWNDEntities1();
            // Marking the detached order Modified writes every mapped column. If no row matches
            // its key, SaveChanges throws.
            obj.Entry<Order>(order).State = EntityState.Modified;
            obj.SaveChanges();
            // The list is read through a new context, so it shows the saved change.
            return GetAllRecords();
        }

        /// <summary>
        /// Deletes an order record from the database.
        /// </summary>
        /// <param name="OrderID">ID of the order which has to be deleted.</param>
        /// <returns>The list of all order records in the database.</returns>
        public static IList<EditableOrder> Delete(int OrderID)
        {
            var obj = new NORTHWNDEntities1();
            // Find returns null for an unknown id. The delete is then skipped and the list is
            // still returned.
            var PValue = obj.Orders.Find(OrderID);
            if (PValue != null)
            {
                obj.Orders.Remove(PValue);
                obj.SaveChanges();
            }
            return GetAllRecords();
        }

        /// <summary>
        /// Inserts a new order record in the database.
        /// </summary>
        /// <param name="order">The Order object which you want to insert.</param>
        /// <returns>The list of all order records in the database.</returns>
        public static IList<EditableOrder> Add(Order order)
        {
            var obj = new NORTHWNDEntities1();
            obj.Orders.Add(order);
            obj.SaveChanges();
            return GetAllRecords();
        }
    }
}
