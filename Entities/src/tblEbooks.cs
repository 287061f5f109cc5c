/*
 * Holds one book's descriptive text as a serializable record whose setters throw when given null.
 * Identity for equality and hashing is the book ID alone, so two records with the same ID but
 * different titles or authors count as the same entry in hash-based collections.
 */
using System;

namespace Entities{
		[Serializable]
		public class tblEbooks {

			#region Data properties

			/// <summary>
			/// Each backing field stays null after the parameterless constructor until its property
			/// is assigned, and the getter returns null until then.
			/// </summary>
			private string authorName;
			private string bookID;
			private string bookTitle;
			private string introduction;
			private string publisherName;

			public tblEbooks() {
	
			}

			/// <summary>
			/// Assigns through the properties rather than the fields, so a null argument throws and
			/// stops construction partway.
			/// </summary>
			public tblEbooks(string authorName, string bookID, string bookTitle, string introduction, string publisherName) {
				this.AuthorName = authorName;
				this.BookID = bookID;
				this.BookTitle = bookTitle;
				this.Introduction = introduction;
				this.PublisherName = publisherName;
				
			}
			 
			public string AuthorName {
				get {
					return this.authorName;
				}
				set {
					if (value == null) throw new Exception("authorName not allow nullvalue.");
					this.authorName = value;
				}
			}
			        
			public string BookID {
				get {
					return this.bookID;
				}
				set {
					if (value == null) throw new Exception("bookID not allow nullvalue.");
					this.bookID = value;
				}
			}
			        
			public string BookTitle {
				get {
					return this.bookTitle;
				}
				set {
					if (value == null) throw new Exception("bookTitle not allow nullvalue.");
					this.bookTitle = value;
				}
			}
			        
			public string Introduction {
				get {
					return this.introduction;
				}
				set {
					if (value == null) throw new Exception("introduction not allow nullvalue.");
					this.introduction = value;
				}
			}
			        
			public string PublisherName {
				get {
					return this.publisherName;
				}
				set {
					if (value == null) throw new Exception("publisherName not allow nullvalue.");
					this.publisherName = value;
				}
			}
			        

			#endregion

			#region To string function
			/// <summary>
			/// Joins the fields in declaration order, each followed by "; ", and a null field
			/// appears as empty text.
			/// </summary>
			public override string ToString() {
				return "" + this.authorName + "; " + this.bookID + "; " + this.bookTitle + "; " + this.introduction + "; " + this.publisherName + "; ";
			}
			#endregion

			#region override function

			public override bool Equals(object obj) {
				tblEbooks instance = (tblEbooks)obj;
				return this.BookID.Equals(instance.BookID);
			}

			/// <summary>
			/// Hashes only BookID so that records equal under Equals share a hash code.
			/// </summary>
			public override int GetHashCode() {
				return (this.BookID.GetHashCode());
			}

			#endregion
			
		}

}
