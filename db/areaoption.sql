CREATE TABLE product_ID (
    Number int,
    product_ID nvarchar(100) PRIMARY KEY,
    product_type nvarchar(50),
    TV_Brand nvarchar(50),
    TV_Manufacturer nvarchar(50),
    Country nvarchar(50),
    Year nvarchar(50)
);
