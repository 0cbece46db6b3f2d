CREATE TABLE IF NOT EXISTS Accounts (id INTEGER PRIMARY KEY, email TEXT, password TEXT, proxy TEXT, active INT, quantity INTEGER, lastdate DATETIME, message TEXT, cookies TEXT, name TEXT);
CREATE TABLE IF NOT EXISTS Tags (id INTEGER PRIMARY KEY, name TEXT, active INTEGER, quantity INTEGER, nextrun DATETIME, account_id INTEGER);
CREATE TABLE IF NOT EXISTS Urls (id INTEGER PRIMARY KEY, url TEXT, dateindexed DATETIME, tag_id INTEGER, blogname TEXT);
