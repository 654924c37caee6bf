/*
 * Holds one search hit (book file path, matched line, search term, book name) and renders it as an
 * HTML fragment; each DisplayText read reopens the whole book file, marks the matched line and
 * term, and turns newlines into br tags.
 */
using System;
using System.IO;
using System.Net;

namespace TalbeNorCore
{
	class SearchResult
	{	
		private string bookpath="";
		private string linefound="";
		private string searchtext="";
        private string book="";

		internal SearchResult(string BookPath, string LineFound, string SearchText, string Book)
		{
			bookpath=BookPath;
			linefound=LineFound;
			searchtext=SearchText;
            book = Book;

		}

		internal string DisplayText
		{
			get
			{				
				if(File.Exists(bookpath))
				{	
					StreamReader sr=File.OpenText(bookpath);
					string sbookfile=sr.ReadToEnd();
					sr.Close();
					// Replace is case-sensitive, so only exact-case occurrences of the term get
					// highlighted.
					string strHilited=linefound.Replace(searchtext,"<font size+1><strong><u>"+searchtext+"</u></strong></font>");
					// Every identical copy of the matched line in the book gets this anchor.
					sbookfile=sbookfile.Replace(linefound,"<a name='JUMP'><span class='SearchResult'>"+strHilited+"</span></a>");
					sbookfile=sbookfile.Replace("\n","<br>");

                    // Only the term and book name are HTML-encoded; the book text carries the
                    // markup added above.
                    return string.Format(@"
				<table class=Header><tr><td>Search Text: {0} in the book '{1}'</font></td></tr></table>
                <table class=MainVerse>
				<tr>
				<td>{2}</td>
				</tr>
				</table>", WebUtility.HtmlEncode(SearchText), WebUtility.HtmlEncode(book), sbookfile);

				}
				else 
					return "Unable to display text.";
			}
		}

		internal string SearchText
		{
			get{return searchtext;}
		}

        internal string Book
        {
            get{return book;}
        }
	}
}
