/*
 * Tests the book and chapter logic classes against a real database file that is rebuilt for each
 * test. The constructor deletes the file, so the first connection to open it creates it again from
 * the .sql script beside it. Chapters are written directly through the OLE DB classes, binding six
 * values by position. The helpers read one column of the first result table and count the open
 * database files.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using BusinessLogicLayer;
using Entities;
using Xunit;

// Every test starts from a new QLSACH.mdb in the test folder; xunit runs one class's tests in turn.
public class BLOTests
{
    private readonly tblBooksBLO books;

    public BLOTests()
    {
        // File.Delete does not throw when the file is missing, so the first test also starts
        // clean.
        File.Delete(Path.Combine(AppContext.BaseDirectory, "QLSACH.mdb"));
        books = new tblBooksBLO();
    }

    private static tblEbooks Book(string id, string title) => new tblEbooks("Author", id, title, "Intro", "Publisher");

    private static void AddChapter(string bookID, long number, string title)
    {
        // The relative data source is resolved against AppContext.BaseDirectory, the same folder
        // the constructor clears.
        var conn = new OleDbConnection("provider=microsoft.jet.oledb.4.0;data source=QLSACH.mdb");
        conn.Open();
        var cmd = new OleDbCommand("insert into tblChapter values(?,?,?,?,?,?)", conn);
        // The parameter name is ignored, so these six values fill the six "?" in this order.
        foreach (object value in new object[] { bookID, number, title, "Content", "Objective", 1L })
            cmd.Parameters.AddWithValue("@v", value);
        cmd.ExecuteNonQuery();
        conn.Close();
    }

    // The files this process holds open that are the database (Linux lists them in /proc/self/fd).
    private static int OpenDatabaseFiles() =>
        Directory.GetFiles("/proc/self/fd").Count(f => new FileInfo(f).LinkTarget?.EndsWith("QLSACH.mdb") == true);

    /// <summary>
    /// A DBNull cell turns into an empty string here, since its ToString returns one.
    /// </summary>
    private static string[] Column(DataSet ds, string name) =>
        ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToArray();

    [Fact]
    public void GetAllBooksListsEveryBook()
    {
        books.InsertEbook(Book("B1", "One"));
        books.InsertEbook(Book("B2", "Two"));
        // Sorting keeps the test independent of the row order GetAllBooks returns.
        Assert.Equal(new[] { "B1", "B2" }, Column(books.GetAllBooks(), "bookID").OrderBy(s => s));
        // Zero open files shows that the fill closed the connection it opened.
        Assert.Equal(0, OpenDatabaseFiles());
    }

    [Fact]
    public void GetBookIDFindsOneBookAndKeepsAQuotedIDWhole()
    {
        books.InsertEbook(Book("B1", "One"));
        // The apostrophe in this ID checks that the lookup matches exactly this one row with title
        // Two.
        books.InsertEbook(Book("O'Neil", "Two"));
        DataTable found = books.GetBookID("O'Neil");
        Assert.Equal("Two", Assert.Single(found.Rows.Cast<DataRow>())["bookTitle"]);
        Assert.Empty(books.GetBookID("X").Rows);
    }

    [Fact]
    public void UpdateEbookChangesAKnownBookOnly()
    {
        books.InsertEbook(Book("B1", "One"));
        Assert.Equal(1, books.UpdateEbook(Book("B1", "New")));
        // An unknown ID changes no rows and returns 0 rather than throwing.
        Assert.Equal(0, books.UpdateEbook(Book("B9", "None")));
        Assert.Equal(new[] { "New" }, Column(books.GetAllBooks(), "bookTitle"));
    }

    [Fact]
    public void InsertEbookAddsABookAndRefusesItsIDTwice()
    {
        Assert.Equal(1, books.InsertEbook(Book("B1", "One")));
        Assert.Equal("One", books.GetBookID("B1").Rows[0]["bookTitle"]);
        // ThrowsAny accepts whatever exception type the duplicate key raises.
        Assert.ThrowsAny<Exception>(() => books.InsertEbook(Book("B1", "Again")));
    }

    [Fact]
    public void NullBookIsRefused()
    {
        // Throws<Exception> requires exactly System.Exception, not a subclass.
        Assert.Throws<Exception>(() => books.UpdateEbook(null));
        Assert.Throws<Exception>(() => books.InsertEbook(null));
    }

    private static tblChapterBLO ThreeChapters()
    {
        AddChapter("B1", 1, "First");
        AddChapter("B1", 2, "Second");
        // B2 also has a chapter 2, so a lookup by number alone would return two rows.
        AddChapter("B2", 2, "Other");
        return new tblChapterBLO();
    }

    [Fact]
    public void GetAllChapterListsEveryChapter()
    {
        Assert.Equal(3, ThreeChapters().GetAllChapter().Tables["tblChapter"].Rows.Count);
    }

    [Fact]
    public void GetChapterByIDBooksListsOneBooksChapters()
    {
        Assert.Equal(new[] { "First", "Second" },
            Column(ThreeChapters().GetChapterByIDBooks("B1"), "chapterTitle").OrderBy(s => s));
    }

    [Fact]
    public void GetChapterIDFindsOneChapterOfOneBook()
    {
        // The chapter number is given as the string "2", and the book ID is still needed to tell
        // the two number-2 chapters apart.
        Assert.Equal(new[] { "Second" }, Column(ThreeChapters().GetChapterID("2", "B1"), "chapterTitle"));
    }
}
