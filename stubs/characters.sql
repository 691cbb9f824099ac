-- Stand-in for the MaNGoS game server's database: only its `characters` table, with the columns that
-- backend.GetValues reads, and the user that src/DBConfig.xml names. No rows.
CREATE DATABASE IF NOT EXISTS characters;
CREATE TABLE IF NOT EXISTS characters.characters (
    name VARCHAR(12) NOT NULL,
    zone INT UNSIGNED NOT NULL DEFAULT 0,
    class TINYINT UNSIGNED NOT NULL DEFAULT 0,
    online TINYINT UNSIGNED NOT NULL DEFAULT 0
);
CREATE USER IF NOT EXISTS 'mangos'@'localhost' IDENTIFIED BY 'mangos';
GRANT ALL PRIVILEGES ON characters.* TO 'mangos'@'localhost';
