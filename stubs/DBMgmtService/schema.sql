-- The table that Updates.Check reads: one row a version of a product; Type 'Beta' is never offered.
CREATE TABLE IF NOT EXISTS [UPDATE] (
	ProductID INTEGER NOT NULL,
	Version TEXT NOT NULL,
	Type TEXT NOT NULL,
	URL TEXT
);
