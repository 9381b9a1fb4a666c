/*
 * Tests the order repository against a freshly seeded SQLite file. Listing checks the seeded rows
 * and their flags, and add, update and delete each check the list that the call returns.
 */
using System;
using System.IO;
using System.Linq;
using EJGrid.Models;
using Xunit;

public class OrderRepositoryTests
{
    static OrderRepositoryTests()
    {
        // Deleting the file before any test here runs means the first context starts from an empty
        // file and the seed script's rows, which the asserted ids and values depend on.
        File.Delete(Path.Combine(AppContext.BaseDirectory, "NORTHWND.db"));
    }

    [Fact]
    public void GetAllRecords()
    {
        var rows = OrderRepository.GetAllRecords();
        Assert.True(rows.Single(r => r.OrderID == 10248).Verified);
        Assert.False(rows.Single(r => r.OrderID == 10249).Verified);
        Assert.Equal("HANAR", rows.Single(r => r.OrderID == 10250).CustomerID);
        Assert.All(rows, r => Assert.Equal("Name", r.child.Name));
    }

    [Fact]
    public void Add()
    {
        var order = new Order { CustomerID = "VINET", Freight = 30 };
        var row = OrderRepository.Add(order).Single(r => r.OrderID == order.OrderID);
        Assert.True(order.OrderID > 10250);
        Assert.False(row.Verified);
    }

    [Fact]
    public void Update()
    {
        // Two different cities ensure at least one write changes the stored value, whatever the
        // seed held. A fresh context loads the order each time.
        foreach (var city in new[] { "Recife", "Natal" })
        {
            var order = new NORTHWNDEntities1().Orders.Find(10250);
            order.ShipCity = city;
            Assert.Equal(city, OrderRepository.Update(order).Single(r => r.OrderID == 10250).ShipCity);
        }
    }

    [Fact]
    public void Delete()
    {
        var order = new Order { CustomerID = "TOMSP" };
        OrderRepository.Add(order);
        var rows = OrderRepository.Delete(order.OrderID);
        Assert.DoesNotContain(rows, r => r.OrderID == order.OrderID);
        // No order has id 0, so this delete must leave the row count unchanged.
        Assert.Equal(rows.Count, OrderRepository.Delete(0).Count);
    }
}
