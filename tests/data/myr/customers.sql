-- customers
CREATE TABLE customers (id INT PRIMARY KEY, name VARCHAR(40));
INSERT INTO customers VALUES (1, 'Anna; Smith');
INSERT INTO customers VALUES (2, 'Bob O''Neil');
