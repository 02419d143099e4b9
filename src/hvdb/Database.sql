-- The catalogue's tables, as the program's SQL reads and writes them.
CREATE TABLE movies (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    filebase TEXT,
    filename TEXT,
    capDate DATETIME,
    changeDate DATETIME,
    createDate DATETIME,
    addDate DATETIME,
    length INTEGER DEFAULT 0,
    title TEXT,
    description TEXT,
    place INTEGER DEFAULT 0,
    shooter INTEGER DEFAULT 0,
    important BIT DEFAULT FALSE,
    indoor BIT DEFAULT FALSE,
    locked BIT DEFAULT FALSE
);

CREATE TABLE people (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    person TEXT
);

CREATE TABLE places (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    place TEXT
);

CREATE TABLE tags (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    tag TEXT
);

CREATE TABLE movie_people (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    movie INTEGER,
    people INTEGER
);

CREATE TABLE movie_tags (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    movie INTEGER,
    tag INTEGER
);
