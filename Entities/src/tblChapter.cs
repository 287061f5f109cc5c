/*
 * Holds one chapter's text and its position by book, part and chapter number as a serializable
 * record. String setters reject null, while the two numbers accept any long. Identity is the pair
 * of book ID and chapter number, used by both Equals and GetHashCode, so part number, title,
 * objective and content take no part in comparison.
 */
using System;

namespace Entities{
		[Serializable]
		public class tblChapter {

			#region Data properties

			private string bookID;
			private long chapterNumber;
			private string chapterTitle;
			private string content;
			private string objective;
			private long partNumber;

			public tblChapter() {
	
			}

			/// <summary>
			/// Writes the fields directly, so the setters' null checks do not run for these
			/// arguments.
			/// </summary>
			public tblChapter(string bookID, long chapterNumber, string chapterTitle, string content, string objective, long partNumber) {
				this.bookID = bookID;
				this.chapterNumber = chapterNumber;
				this.chapterTitle = chapterTitle;
				this.content = content;
				this.objective = objective;
				this.partNumber = partNumber;
				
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
			        
			/// <summary>
			/// There is no range check, so zero or negative chapter numbers are stored as given.
			/// </summary>
			public long ChapterNumber {
				get {
					return this.chapterNumber;
				}
				set {
					this.chapterNumber = value;
				}
			}
			        
			public string ChapterTitle {
				get {
					return this.chapterTitle;
				}
				set {
					if (value == null) throw new Exception("chapterTitle not allow nullvalue.");
					this.chapterTitle = value;
				}
			}
			        
			public string Content {
				get {
					return this.content;
				}
				set {
					if (value == null) throw new Exception("content not allow nullvalue.");
					this.content = value;
				}
			}
			        
			public string Objective {
				get {
					return this.objective;
				}
				set {
					if (value == null) throw new Exception("objective not allow nullvalue.");
					this.objective = value;
				}
			}
			        
			public long PartNumber {
				get {
					return this.partNumber;
				}
				set {
					this.partNumber = value;
				}
			}
			        

			#endregion

			#region To string function
			/// <summary>
			/// Lists book ID, chapter number, title, content, objective and then part number, each
			/// followed by "; ". For book "B1", chapter 2 and part 1, the text starts "B1; 2; " and
			/// ends "; 1; ".
			/// </summary>
			public override string ToString() {
				return "" + this.bookID + "; " + this.chapterNumber + "; " + this.chapterTitle + "; " + this.content + "; " + this.objective + "; " + this.partNumber + "; ";
			}
			#endregion

			#region override function

			/// <summary>
			/// Compares book ID and chapter number only, so chapter 2 of part 1 and chapter 2 of
			/// part 3 in the same book are equal.
			/// </summary>
			public override bool Equals(object obj) {
				tblChapter instance = (tblChapter)obj;
				return this.BookID.Equals(instance.BookID) && this.ChapterNumber.Equals(instance.ChapterNumber);
			}

			/// <summary>
			/// Adds the two key hashes so that equal chapters always hash alike. For chapter 3 the
			/// chapter term contributes 3, because a small non-negative long hashes to its own
			/// value.
			/// </summary>
			public override int GetHashCode() {
				return (this.BookID.GetHashCode() + this.ChapterNumber.GetHashCode());
			}

			#endregion
			
		}

}
