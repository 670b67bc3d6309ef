CREATE TABLE Categories (CatID INTEGER PRIMARY KEY, Catname nvarchar);
CREATE TABLE Products (ProdID INTEGER PRIMARY KEY, Productname nvarchar, ProductPrice int, ProductImage nvarchar, ProductDescription nvarchar, CategoryID int REFERENCES Categories(CatID));
CREATE TABLE Registereds (RegID INTEGER PRIMARY KEY, RFname nvarchar, RLname nvarchar, RPhone nvarchar, Paddress nvarchar, Email nvarchar, Password nvarchar);
CREATE TABLE Orders (OrderID INTEGER PRIMARY KEY, UserID int REFERENCES Registereds(RegID), Quantity int, PID int REFERENCES Products(ProdID));
CREATE TABLE ContactAdmins (ContactAdminID INTEGER PRIMARY KEY, Email nvarchar, Message nvarchar);
