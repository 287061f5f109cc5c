/*
 * Adds a book, or updates it when its ID is already stored, then prints every book and the
 * chapters of that book.
 */
using System;
using System.Data;
using BusinessLogicLayer;
using Entities;

if (args.Length < 5)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- BOOKID TITLE INTRODUCTION AUTHOR PUBLISHER");
    return 1;
}
var book = new tblEbooks(args[3], args[0], args[1], args[2], args[4]);
var books = new tblBooksBLO();
if (books.GetBookID(book.BookID).Rows.Count == 0)
    Console.WriteLine("added: " + books.InsertEbook(book));
else
    Console.WriteLine("updated: " + books.UpdateEbook(book));
Console.WriteLine("books:");
foreach (DataRow row in books.GetAllBooks().Tables[0].Rows)
    Console.WriteLine(string.Join("; ", row.ItemArray));
Console.WriteLine("chapters of " + book.BookID + ":");
foreach (DataRow row in new tblChapterBLO().GetChapterByIDBooks(book.BookID).Tables[0].Rows)
    Console.WriteLine(string.Join("; ", row.ItemArray));
return 0;
