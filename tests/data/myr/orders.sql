CREATE TABLE orders (id INT PRIMARY KEY, total DECIMAL(8,2));
INSERT INTO orders VALUES (10, 9.50);
INSERT INTO orders VALUES (11, 1.00, 'one column too many');
INSERT INTO orders VALUES (12, 7.25);
