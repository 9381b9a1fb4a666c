/*
 * Runs the order repository through listing, an update, an add and a delete against the local
 * database, and prints each list returned, one line per order with its verified flag.
 */
using System;
using System.Collections.Generic;
using EJGrid.Models;

class Program
{
    static void Main()
    {
        Print("list", OrderRepository.GetAllRecords());
        var order = new NORTHWNDEntities1().Orders.Find(10249);
        order.Freight += 10;
        Print("update 10249", OrderRepository.Update(order));
        var added = new Order { CustomerID = "VINET", Freight = 20, ShipCity = "Reims" };
        Print("add", OrderRepository.Add(added));
        // The delete uses whatever OrderID the Add call left on the same object.
        Print("delete " + added.OrderID, OrderRepository.Delete(added.OrderID));
    }

    static void Print(string title, IList<EditableOrder> rows)
    {
        Console.WriteLine(title);
        foreach (var r in rows)
        {
            Console.WriteLine($"  {r.OrderID} {r.CustomerID} {r.ShipCity} {r.Freight} verified={r.Verified}");
        }
    }
}
