create table tblEbooks (
    bookID text primary key,
    bookTitle text,
    introduction text,
    authorName text,
    publisherName text
);
create table tblChapter (
    bookID text,
    chapterNumber integer,
    chapterTitle text,
    content text,
    objective text,
    partNumber integer,
    primary key (bookID, chapterNumber)
);
