// Stand-in for the XHTMLEdit WYSIWYG editor control, which can't be had. It is a plain
// RichTextBox: bold, italics and underline are character formats; indents, bullets and numbers
// are shown as text at the start of each line (a tab per indent level, "• " or "1. "), since
// Mono's RichTextBox draws no paragraph formats. BodyXml turns that into well-formed XHTML block
// elements (p, ul, ol, li, b, i, u) and back. Cut, copy, paste (plain text), undo, redo and print
// are handled by the control itself on Ctrl+X, C, V, Z, Y and P.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace XHTMLEdit
{
	/// <summary>
	/// An editor whose document is read and written as XHTML through BodyXml.
	/// </summary>
	public class XHTMLEditControl : RichTextBox
	{
		#region Fields

		private const string Bullet = "\u2022 ";
		private static readonly Regex listPrefix = new Regex(@"^(\u2022 |\d+\. )");

		private List<string> undoStack = new List<string>();
		private List<string> redoStack = new List<string>();
		private string savedXml = "";
		private bool restoring = false;
		private Timer idleTimer = new Timer();
		private PrintDocument printDocument = new PrintDocument();
		private string[] printLines;
		private int printLine;

		#endregion

		#region Constructor

		/// <summary>Creates an empty editor.</summary>
		public XHTMLEditControl()
		{
			this.AcceptsTab = true;
			this.idleTimer.Interval = 700;
			this.idleTimer.Tick += new EventHandler(this.idleTimer_Tick);
			this.printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);
		}

		#endregion

		#region BodyXml

		/// <summary>
		/// The document as XHTML: a sequence of well-formed p, ul and ol elements holding b, i
		/// and u; indent levels are written as a margin-left style of 40px each.
		/// </summary>
		public string BodyXml
		{
			get { return this.ToXml(); }
			set
			{
				this.restoring = true;
				this.LoadXml(value == null ? "" : value);
				this.restoring = false;
				this.undoStack.Clear();
				this.redoStack.Clear();
				this.savedXml = this.ToXml();
			}
		}

		/// <summary>One line of the document: its prefix (tabs, bullet or number) and styled text.</summary>
		private class Line
		{
			public int Start;
			public int Level;
			public string Kind = "";
			public string Prefix = "";
			public string Text = "";
		}

		private List<Line> GetLines()
		{
			List<Line> lines = new List<Line>();
			string text = this.Text;
			int start = 0;
			foreach (string raw in text.Split('\n'))
			{
				Line line = new Line();
				line.Start = start;
				line.Text = raw.TrimEnd('\r');
				while (line.Level < line.Text.Length && line.Text[line.Level] == '\t') line.Level++;
				Match m = listPrefix.Match(line.Text.Substring(line.Level));
				if (m.Success) line.Kind = m.Value == Bullet ? "ul" : "ol";
				line.Prefix = line.Text.Substring(0, line.Level + m.Length);
				lines.Add(line);
				start += raw.Length + 1;
			}
			return lines;
		}

		private string ToXml()
		{
			int selStart = this.SelectionStart, selLength = this.SelectionLength;
			StringBuilder sb = new StringBuilder();
			string text = this.Text;
			if (text.Trim().Length == 0) return "";
			List<Line> lines = this.GetLines();
			string openList = null;
			int openLevel = 0;
			foreach (Line line in lines)
			{
				if (openList != null && (line.Kind != openList || line.Level != openLevel))
				{
					sb.Append("</" + openList + ">");
					openList = null;
				}
				string margin = line.Level > 0 ? string.Format(" style=\"margin-left:{0}px\"", line.Level * 40) : "";
				if (line.Kind != "" && openList == null)
				{
					sb.Append("<" + line.Kind + margin + ">");
					openList = line.Kind;
					openLevel = line.Level;
				}
				sb.Append(line.Kind != "" ? "<li>" : "<p" + margin + ">");
				this.AppendRuns(sb, text, line.Start + line.Prefix.Length, line.Text.Length - line.Prefix.Length);
				sb.Append(line.Kind != "" ? "</li>" : "</p>");
			}
			if (openList != null) sb.Append("</" + openList + ">");
			this.Select(selStart, selLength);
			return sb.ToString();
		}

		/// <summary>Writes the text from start as runs of the same style, each in b, i and u as needed.</summary>
		private void AppendRuns(StringBuilder sb, string text, int start, int length)
		{
			int i = 0;
			while (i < length)
			{
				FontStyle style = this.StyleAt(start + i);
				int j = i + 1;
				while (j < length && this.StyleAt(start + j) == style) j++;
				string run = text.Substring(start + i, j - i).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
				if ((style & FontStyle.Bold) != 0) run = "<b>" + run + "</b>";
				if ((style & FontStyle.Italic) != 0) run = "<i>" + run + "</i>";
				if ((style & FontStyle.Underline) != 0) run = "<u>" + run + "</u>";
				sb.Append(run);
				i = j;
			}
		}

		private FontStyle StyleAt(int index)
		{
			this.Select(index, 1);
			Font font = this.SelectionFont;
			return font == null ? FontStyle.Regular : font.Style & (FontStyle.Bold | FontStyle.Italic | FontStyle.Underline);
		}

		/// <summary>Fills the editor from XHTML; text that is not well-formed is shown as it is.</summary>
		private void LoadXml(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.PreserveWhitespace = true;
			try
			{
				doc.LoadXml("<root>" + xml + "</root>");
			}
			catch (XmlException)
			{
				this.Text = xml;
				return;
			}
			List<KeyValuePair<int, FontStyle>> styles = new List<KeyValuePair<int, FontStyle>>();
			StringBuilder text = new StringBuilder();
			bool open = false;
			this.Walk(doc.DocumentElement, FontStyle.Regular, 0, null, null, text, styles, ref open);
			this.Text = "";
			this.Text = text.ToString();
			int pos = 0;
			foreach (KeyValuePair<int, FontStyle> run in styles)
			{
				if (run.Value != FontStyle.Regular)
				{
					this.Select(pos, run.Key);
					this.SelectionFont = new Font(this.Font, run.Value);
				}
				pos += run.Key;
			}
			this.Select(0, 0);
		}

		/// <summary>
		/// Adds the node's text to the document: block elements start a line with their indent and
		/// list prefix, inline ones add their style. open is false between blocks.
		/// </summary>
		private void Walk(XmlNode node, FontStyle style, int level, string list, int[] counter, StringBuilder text, List<KeyValuePair<int, FontStyle>> styles, ref bool open)
		{
			foreach (XmlNode child in node.ChildNodes)
			{
				if (child is XmlText || child is XmlSignificantWhitespace || child is XmlWhitespace)
				{
					string s = Regex.Replace(child.Value, @"\s+", " ");
					if (!open) s = s.TrimStart();
					if (s.Length == 0) continue;
					if (!open) this.StartLine(text, styles, level, "", ref open);
					text.Append(s);
					styles.Add(new KeyValuePair<int, FontStyle>(s.Length, style));
					continue;
				}
				if (!(child is XmlElement)) continue;
				string name = child.LocalName.ToLower();
				int childLevel = level + IndentLevels((XmlElement)child);
				switch (name)
				{
					case "b":
						this.Walk(child, style | FontStyle.Bold, level, list, counter, text, styles, ref open); break;
					case "i":
						this.Walk(child, style | FontStyle.Italic, level, list, counter, text, styles, ref open); break;
					case "u":
						this.Walk(child, style | FontStyle.Underline, level, list, counter, text, styles, ref open); break;
					case "ul": case "ol":
						open = false;
						this.Walk(child, style, list != null ? childLevel + 1 : childLevel, name, new int[1], text, styles, ref open);
						open = false; break;
					case "li": case "p":
						open = false;
						string prefix = "";
						if (name == "li") prefix = list == "ol" ? string.Format("{0}. ", ++counter[0]) : Bullet;
						this.StartLine(text, styles, childLevel, prefix, ref open);
						this.Walk(child, style, childLevel, name == "li" ? list : null, counter, text, styles, ref open);
						open = false; break;
					default:
						this.Walk(child, style, level, list, counter, text, styles, ref open); break;
				}
			}
		}

		private void StartLine(StringBuilder text, List<KeyValuePair<int, FontStyle>> styles, int level, string prefix, ref bool open)
		{
			string start = (text.Length > 0 ? "\n" : "") + new string('\t', level) + prefix;
			text.Append(start);
			styles.Add(new KeyValuePair<int, FontStyle>(start.Length, FontStyle.Regular));
			open = true;
		}

		private static int IndentLevels(XmlElement element)
		{
			Match m = Regex.Match(element.GetAttribute("style"), @"margin-left:\s*(\d+)");
			return m.Success ? int.Parse(m.Groups[1].Value) / 40 : 0;
		}

		#endregion

		#region Formatting

		/// <summary>Toggles bold on the selection.</summary>
		public void Bold()
		{
			this.ToggleStyle(FontStyle.Bold);
		}

		/// <summary>Toggles italics on the selection.</summary>
		public void Italics()
		{
			this.ToggleStyle(FontStyle.Italic);
		}

		/// <summary>Toggles underline on the selection.</summary>
		public void Underline()
		{
			this.ToggleStyle(FontStyle.Underline);
		}

		/// <summary>Indents the selected lines one level.</summary>
		public void Indent()
		{
			this.EditLines(delegate(Line line) { return "\t" + line.Prefix; });
		}

		/// <summary>Takes one indent level off the selected lines.</summary>
		public void Outdent()
		{
			this.EditLines(delegate(Line line) { return line.Level > 0 ? line.Prefix.Substring(1) : line.Prefix; });
		}

		/// <summary>Makes the selected lines a bulleted list, or plain lines again if they all are.</summary>
		public void UnorderedList()
		{
			this.ToggleList("ul");
		}

		/// <summary>Makes the selected lines a numbered list, or plain lines again if they all are.</summary>
		public void OrderedList()
		{
			this.ToggleList("ol");
		}

		private void ToggleStyle(FontStyle toggle)
		{
			this.Checkpoint();
			Font font = this.SelectionFont != null ? this.SelectionFont : this.Font;
			this.SelectionFont = new Font(font, font.Style ^ toggle);
			this.Checkpoint();
		}

		private void ToggleList(string kind)
		{
			bool all = true;
			foreach (Line line in this.SelectedLines()) all &= line.Kind == kind;
			this.EditLines(delegate(Line line) { return new string('\t', line.Level) + (all ? "" : kind == "ul" ? Bullet : "1. "); });
		}

		private List<Line> SelectedLines()
		{
			List<Line> selected = new List<Line>();
			int end = this.SelectionStart + this.SelectionLength;
			foreach (Line line in this.GetLines())
			{
				if (line.Start + line.Text.Length >= this.SelectionStart && line.Start <= end) selected.Add(line);
			}
			return selected;
		}

		private delegate string PrefixEdit(Line line);

		/// <summary>Replaces the prefix of each selected line, then numbers the numbered lists again.</summary>
		private void EditLines(PrefixEdit edit)
		{
			this.Checkpoint();
			this.restoring = true;
			int selStart = this.SelectionStart, selEnd = selStart + this.SelectionLength;
			List<Line> selected = this.SelectedLines();
			for (int i = selected.Count - 1; i >= 0; i--)
			{
				string prefix = edit(selected[i]);
				int shift = prefix.Length - selected[i].Prefix.Length;
				this.ReplacePrefix(selected[i], prefix);
				if (selStart > selected[i].Start) selStart = Math.Max(selected[i].Start, selStart + shift);
				selEnd = Math.Max(selected[i].Start, selEnd + shift);
			}
			List<Line> lines = this.GetLines();
			for (int i = lines.Count - 1; i >= 0; i--)
			{
				int number = 0;
				for (int j = i; j >= 0 && lines[j].Level >= lines[i].Level; j--)
				{
					if (lines[j].Level == lines[i].Level && lines[j].Kind != "ol") break;
					if (lines[j].Level == lines[i].Level) number++;
				}
				if (lines[i].Kind == "ol")
				{
					string prefix = new string('\t', lines[i].Level) + number + ". ";
					if (prefix != lines[i].Prefix) this.ReplacePrefix(lines[i], prefix);
				}
			}
			this.restoring = false;
			this.Select(selStart, Math.Max(0, selEnd - selStart));
			this.Checkpoint();
		}

		private void ReplacePrefix(Line line, string prefix)
		{
			this.Select(line.Start, line.Prefix.Length);
			this.SelectedText = prefix;
			if (prefix.Length == 0) return;
			this.Select(line.Start, prefix.Length);
			this.SelectionFont = this.Font;
		}

		#endregion

		#region Keyboard, undo and print

		/// <summary>Handles Ctrl+X, C, V, Z, Y and P here.</summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Control | Keys.X:
					if (this.SelectionLength > 0)
					{
						Clipboard.SetDataObject(this.SelectedText, true);
						this.SelectedText = "";
					}
					return true;
				case Keys.Control | Keys.C:
					if (this.SelectionLength > 0) Clipboard.SetDataObject(this.SelectedText, true);
					return true;
				case Keys.Control | Keys.V:
					IDataObject data = Clipboard.GetDataObject();
					if (data != null && data.GetDataPresent(DataFormats.Text))
					{
						this.SelectedText = ((string)data.GetData(DataFormats.Text)).Replace("\r\n", "\n");
					}
					return true;
				case Keys.Control | Keys.Z:
					this.Checkpoint();
					this.Restore(this.undoStack, this.redoStack);
					return true;
				case Keys.Control | Keys.Y:
					this.Checkpoint();
					this.Restore(this.redoStack, this.undoStack);
					return true;
				case Keys.Control | Keys.P:
					PrintDialog dialog = new PrintDialog();
					dialog.Document = this.printDocument;
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						this.printLines = this.Text.Split('\n');
						this.printLine = 0;
						this.printDocument.Print();
					}
					return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>Typing is recorded for undo once it pauses.</summary>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (!this.restoring)
			{
				this.idleTimer.Stop();
				this.idleTimer.Start();
			}
		}

		private void idleTimer_Tick(object sender, EventArgs e)
		{
			this.idleTimer.Stop();
			this.Checkpoint();
		}

		/// <summary>Records the document for undo when it differs from the last record.</summary>
		private void Checkpoint()
		{
			string xml = this.ToXml();
			if (xml != this.savedXml)
			{
				this.undoStack.Add(this.savedXml);
				this.redoStack.Clear();
				this.savedXml = xml;
			}
		}

		private void Restore(List<string> from, List<string> to)
		{
			if (from.Count == 0) return;
			int caret = this.SelectionStart;
			to.Add(this.savedXml);
			this.savedXml = from[from.Count - 1];
			from.RemoveAt(from.Count - 1);
			this.restoring = true;
			this.LoadXml(this.savedXml);
			this.restoring = false;
			this.Select(Math.Min(caret, this.TextLength), 0);
		}

		private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			float y = e.MarginBounds.Top;
			float height = this.Font.GetHeight(e.Graphics);
			while (this.printLine < this.printLines.Length && y + height <= e.MarginBounds.Bottom)
			{
				e.Graphics.DrawString(this.printLines[this.printLine++].Replace("\t", "    "), this.Font, Brushes.Black, e.MarginBounds.Left, y);
				y += height;
			}
			e.HasMorePages = this.printLine < this.printLines.Length;
		}

		/// <summary>Clean up any resources being used.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.idleTimer.Dispose();
				this.printDocument.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
