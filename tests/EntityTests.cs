/*
 * Checks the book and chapter entities: null values are refused with a plain Exception, equality
 * and hash code depend only on the key fields, and ToString joins the fields in constructor order
 * with "; " after each one.
 */
using System;
using Entities;
using Xunit;

public class EntityTests
{
    [Fact]
    public void EbookRefusesNullAndIsKeyedByID()
    {
        var book = new tblEbooks("A", "B1", "T", "I", "P");
        Assert.Throws<Exception>(() => book.BookTitle = null);
        Assert.Throws<Exception>(() => new tblEbooks(null, "B1", "T", "I", "P"));
        var same = new tblEbooks("Other", "B1", "Other", "Other", "Other");
        // Every field except the book ID differs, yet the two books are still equal.
        Assert.True(book.Equals(same));
        Assert.Equal(book.GetHashCode(), same.GetHashCode());
        Assert.False(book.Equals(new tblEbooks("A", "B2", "T", "I", "P")));
        Assert.Equal("A; B1; T; I; P; ", book.ToString());
    }

    [Fact]
    public void ChapterRefusesNullAndIsKeyedByBookAndNumber()
    {
        var chapter = new tblChapter("B1", 2, "T", "C", "O", 1);
        Assert.Throws<Exception>(() => chapter.Content = null);
        var otherPart = new tblChapter("B1", 2, "X", "X", "X", 3);
        // Only the book ID and chapter number match here, and that is enough for equality.
        Assert.True(chapter.Equals(otherPart));
        Assert.Equal(chapter.GetHashCode(), otherPart.GetHashCode());
        Assert.False(chapter.Equals(new tblChapter("B1", 3, "T", "C", "O", 1)));
        Assert.False(chapter.Equals(new tblChapter("B2", 2, "T", "C", "O", 1)));
        Assert.Equal("B1; 2; T; C; O; 1; ", chapter.ToString());
    }
}
