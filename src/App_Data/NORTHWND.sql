CREATE TABLE IF NOT EXISTS Orders (
    OrderID INTEGER PRIMARY KEY AUTOINCREMENT,
    CustomerID nchar(5),
    EmployeeID int,
    OrderDate datetime,
    Freight money,
    ShipName nvarchar(40),
    ShipCity nvarchar(15),
    ShipPostalCode nvarchar(10),
    ShipCountry nvarchar(15)
);
INSERT OR IGNORE INTO Orders VALUES
    (10248, 'VINET', 5, '1996-07-04 00:00:00', 32.38, 'Vins et alcools Chevalier', 'Reims', '51100', 'France'),
    (10249, 'TOMSP', 6, '1996-07-05 00:00:00', 11.61, 'Toms Spezialitäten', 'Münster', '44087', 'Germany'),
    (10250, 'HANAR', 4, '1996-07-08 00:00:00', 65.83, 'Hanari Carnes', 'Rio de Janeiro', '05454-876', 'Brazil');
