CREATE TABLE Customers (
    CustomerID NCHAR(5) PRIMARY KEY NOT NULL,
    CompanyName NVARCHAR(40) NOT NULL,
    ContactName NVARCHAR(30),
    ContactTitle NVARCHAR(30),
    Address NVARCHAR(60),
    City NVARCHAR(15),
    Region NVARCHAR(15),
    PostalCode NVARCHAR(10),
    Country NVARCHAR(15),
    Phone NVARCHAR(24),
    Fax NVARCHAR(24)
);
INSERT INTO Customers VALUES ('BLUEH', 'Blue Harbor Traders', 'Ana Ruiz', 'Owner', '14 Quay Road', 'Portsmouth', NULL, 'PO1 2AB', 'UK', '555-0110', '555-0111');
INSERT INTO Customers VALUES ('NORTF', 'North Field Foods', 'Tom Berg', 'Sales Manager', '8 Mill Lane', 'Oslo', NULL, '0150', 'Norway', '555-0120', NULL);
INSERT INTO Customers VALUES ('SUNVA', 'Sun Valley Market', 'Lee Chen', 'Buyer', '300 Orchard Ave.', 'Fresno', 'CA', '93650', 'USA', '555-0130', '555-0131');
