// STAND-IN: this control stands in for a web-browser engine, which Mono does not have (its
// WebBrowser paints nothing). It shows a page's text with simple styles and its links marked,
// scrolls to a named anchor, raises link clicks and link hovers, selects and copies
// (plain text and HTML) and prints, previews and sets up pages with the framework's dialogs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace HtmlEngine
{
	#region HtmlLinkEventArgs

	/// <summary>A link clicked or hovered; Href is "" when the pointer left a link.</summary>
	public class HtmlLinkEventArgs : CancelEventArgs
	{
		private readonly HtmlLink link;

		/// <summary>Creates the args; link is null when the pointer left a link.</summary>
		public HtmlLinkEventArgs(HtmlLink link)
		{
			this.link = link;
		}

		/// <summary>The href as written in the page, or "".</summary>
		public string Href { get { return link == null ? "" : link.Href; } }
		/// <summary>The text of the link, or "".</summary>
		public string Text { get { return link == null ? "" : link.Text; } }
	}

	#endregion

	/// <summary>Shows an HTML page as styled text with links (a stand-in for a browser engine).</summary>
	public class HtmlView : Control
	{
		#region Layout types

		private struct Box
		{
			public int Start, Length, X, Width, Line, Run;
		}

		private struct Line
		{
			public int Y, Height, First, Count;
		}

		#endregion

		#region Fields

		private const int PageMargin = 6;
		private static PageSettings pageSettings;
		private readonly VScrollBar bar = new VScrollBar();
		private readonly List<Box> boxes = new List<Box>();
		private readonly List<Line> lines = new List<Line>();
		private readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();
		private readonly Dictionary<Font, Dictionary<string, int>> widths = new Dictionary<Font, Dictionary<string, int>>();
		private HtmlDocument doc = new HtmlDocument("");
		private string html = "";
		private string url = "";
		private int layoutWidth = -1, height, pendingOffset = -1;
		private bool scrollable;
		private int selAnchor, selCaret;
		private bool dragging;
		private Point down;
		private HtmlLink hover;
		private readonly Font baseFont;
		private Color linkColor = Color.Blue;

		#endregion

		#region Events

		/// <summary>Raised when a link is clicked (the stand-in follows no link itself).</summary>
		public event EventHandler<HtmlLinkEventArgs> LinkClicked;
		/// <summary>Raised when the pointer enters a link, and with an empty Href when it leaves.</summary>
		public event EventHandler<HtmlLinkEventArgs> LinkHover;

		#endregion

		#region Constructor

		/// <summary>Creates an empty view.</summary>
		public HtmlView()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = Color.White;
			baseFont = Font;
			bar.Dock = DockStyle.Right;
			bar.Visible = false;
			bar.ValueChanged += delegate { Invalidate(); };
			Controls.Add(bar);
		}

		#endregion

		#region Document

		/// <summary>The HTML of the page shown. Setting it shows that HTML from the top.</summary>
		public string DocumentText
		{
			get { return html; }
			set
			{
				url = "";
				html = value ?? "";
				Load(new HtmlDocument(html), 0);
			}
		}

		/// <summary>The text of the page without tags, lines separated by CRLF.</summary>
		public string PlainText
		{
			get { return Crlf(doc.Text.ToString()); }
		}

		/// <summary>Shows a file, given as a path with an optional "#anchor" to scroll to.</summary>
		public void Navigate(string address)
		{
			string anchor = null;
			int hash = address.IndexOf('#');
			if (hash >= 0)
			{
				anchor = address.Substring(hash + 1);
				address = address.Substring(0, hash);
			}
			url = address;
			html = File.ReadAllText(address, Encoding.UTF8);
			HtmlDocument read = new HtmlDocument(html);
			int offset;
			Load(read, anchor != null && read.Anchors.TryGetValue(anchor, out offset) ? offset : 0);
		}

		/// <summary>Reads the page again (from its file when it has one).</summary>
		public void Reload()
		{
			int top = TopOffset();
			if (url.Length > 0 && File.Exists(url)) html = File.ReadAllText(url, Encoding.UTF8);
			Load(new HtmlDocument(html), top);
		}

		private void Load(HtmlDocument read, int offset)
		{
			doc = read;
			ApplyStylesheet();
			selAnchor = selCaret = 0;
			hover = null;
			pendingOffset = offset;
			Relayout(true);
		}

		/// <summary>Takes the font and colours of the page's stylesheet (its body and a rules); the rest of CSS is ignored.</summary>
		private void ApplyStylesheet()
		{
			string css = "";
			try
			{
				if (doc.Stylesheet != null)
				{
					Uri uri = new Uri(url.Length > 0 ? new Uri(url) : new Uri(Path.GetFullPath(".") + Path.DirectorySeparatorChar), doc.Stylesheet);
					if (uri.IsFile && File.Exists(uri.LocalPath)) css = File.ReadAllText(uri.LocalPath);
				}
			}
			catch (UriFormatException)
			{
			}
			string family = baseFont.FontFamily.Name;
			float size = baseFont.SizeInPoints;
			Color fore = SystemColors.WindowText, back = Color.White;
			linkColor = Color.Blue;
			foreach (Match m in Regex.Matches(css, @"(?<![\w.#-])(body|a)\s*\{([^}]*)\}", RegexOptions.IgnoreCase))
			{
				foreach (string decl in m.Groups[2].Value.Split(';'))
				{
					string[] kv = decl.Split(new[] { ':' }, 2);
					if (kv.Length < 2) continue;
					string key = kv[0].Trim().ToLowerInvariant(), value = kv[1].Trim();
					try
					{
						if (m.Groups[1].Value.ToLowerInvariant() == "a")
						{
							if (key == "color") linkColor = ColorTranslator.FromHtml(value);
						}
						else if (key == "font-family") family = value.Split(',')[0].Trim(' ', '\'', '"');
						else if (key == "font-size")
						{
							Match n = Regex.Match(value, @"^([\d.]+)\s*(pt|px)?");
							if (n.Success) size = float.Parse(n.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture) * (n.Groups[2].Value == "px" ? 0.75f : 1f);
						}
						else if (key == "color") fore = ColorTranslator.FromHtml(value);
						else if (key == "background-color") back = ColorTranslator.FromHtml(value);
					}
					catch (Exception)
					{
						// A value the stand-in can't read keeps its default.
					}
				}
			}
			ForeColor = fore;
			BackColor = back;
			if (Font.FontFamily.Name != family || Math.Abs(Font.SizeInPoints - size) > 0.01f)
				Font = new Font(family, size, FontStyle.Regular, GraphicsUnit.Point);
		}

		#endregion

		#region Selection and copy

		/// <summary>The selected text, lines separated by CRLF.</summary>
		public string SelectedText
		{
			get { return Crlf(doc.Text.ToString(SelStart, SelEnd - SelStart)); }
		}

		/// <summary>The selection as an HTML fragment.</summary>
		public string SelectedHtml
		{
			get { return doc.ToHtml(SelStart, SelEnd); }
		}

		/// <summary>Selects text by offset in PlainText's text (lines counted as one character).</summary>
		private void Select(int start, int length)
		{
			selAnchor = Math.Max(0, Math.Min(start, doc.Text.Length));
			selCaret = Math.Max(0, Math.Min(start + length, doc.Text.Length));
			Invalidate();
		}

		/// <summary>Selects the whole page.</summary>
		public void SelectAll()
		{
			Select(0, doc.Text.Length);
		}

		/// <summary>Puts the selection on the clipboard as text and, when html is true, as HTML too. Nothing happens without a selection.</summary>
		public void Copy(bool html)
		{
			if (SelEnd == SelStart) return;
			if (html) Clipboard.SetDataObject(ClipboardData(SelectedHtml, SelectedText), true);
			else Clipboard.SetDataObject(SelectedText, true);
		}

		/// <summary>A clipboard object holding an HTML fragment in the clipboard's HTML format, and its text.</summary>
		public static DataObject ClipboardData(string fragment, string text)
		{
			const string header = "Version:0.9\r\nStartHTML:{0:D10}\r\nEndHTML:{1:D10}\r\nStartFragment:{2:D10}\r\nEndFragment:{3:D10}\r\n";
			const string pre = "<html><body>\r\n<!--StartFragment-->", post = "<!--EndFragment-->\r\n</body></html>";
			Encoding utf8 = Encoding.UTF8;
			int startHtml = string.Format(header, 0, 0, 0, 0).Length;
			int startFragment = startHtml + utf8.GetByteCount(pre);
			int endFragment = startFragment + utf8.GetByteCount(fragment);
			int endHtml = endFragment + utf8.GetByteCount(post);
			DataObject data = new DataObject();
			data.SetData(DataFormats.Html, string.Format(header, startHtml, endHtml, startFragment, endFragment) + pre + fragment + post);
			data.SetData(DataFormats.UnicodeText, text);
			data.SetData(DataFormats.Text, text);
			return data;
		}

		private int SelStart { get { return Math.Min(selAnchor, selCaret); } }
		private int SelEnd { get { return Math.Max(selAnchor, selCaret); } }

		private static string Crlf(string s)
		{
			return s.Replace("\n", "\r\n");
		}

		#endregion

		#region Links

		/// <summary>Clicks a link as the pointer does: raises LinkClicked (the engine follows no link).</summary>
		private void InvokeClick(HtmlLink link)
		{
			if (LinkClicked != null) LinkClicked(this, new HtmlLinkEventArgs(link));
		}

		/// <summary>Moves the pointer onto a link (null: off every link) as the mouse does: raises LinkHover when that changes.</summary>
		private void InvokeHover(HtmlLink link)
		{
			if (link == hover) return;
			hover = link;
			Cursor = link == null ? Cursors.IBeam : Cursors.Hand;
			if (LinkHover != null) LinkHover(this, new HtmlLinkEventArgs(link));
		}

		#endregion

		#region Layout

		private Font FontFor(TextStyle s)
		{
			string key = s.Bold + "|" + s.Italic + "|" + s.Scale;
			Font f;
			if (!fonts.TryGetValue(key, out f))
			{
				FontStyle fs = (s.Bold ? FontStyle.Bold : 0) | (s.Italic ? FontStyle.Italic : 0);
				f = new Font(Font.FontFamily, Font.Size * s.Scale, fs);
				fonts[key] = f;
			}
			return f;
		}

		private int Measure(string text, Font f)
		{
			if (text.Length == 0) return 0;
			Dictionary<string, int> cache;
			if (!widths.TryGetValue(f, out cache)) widths[f] = cache = new Dictionary<string, int>();
			int w;
			if (!cache.TryGetValue(text, out w))
			{
				w = TextRenderer.MeasureText(text, f, new Size(int.MaxValue, int.MaxValue), TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix).Width;
				if (cache.Count > 20000) cache.Clear();
				cache[text] = w;
			}
			return w;
		}

		private void Relayout(bool force)
		{
			int width = ClientSize.Width - bar.Width - 2 * PageMargin;
			if (width < 20)
			{
				layoutWidth = -1;
				return;
			}
			if (force || width != layoutWidth)
			{
				int top = pendingOffset >= 0 ? pendingOffset : TopOffset();
				DoLayout(width);
				layoutWidth = width;
				pendingOffset = top;
			}
			bar.Maximum = Math.Max(0, height);
			bar.LargeChange = Math.Max(1, ClientSize.Height);
			bar.SmallChange = Font.Height;
			scrollable = height > ClientSize.Height;
			bar.Visible = scrollable;
			if (pendingOffset >= 0)
			{
				SetScroll(OffsetY(pendingOffset));
				pendingOffset = -1;
			}
			Invalidate();
		}

		private void DoLayout(int width)
		{
			boxes.Clear();
			lines.Clear();
			string text = doc.Text.ToString();
			int x = 0, y = PageMargin, first = 0;
			for (int r = 0; r < doc.Runs.Count; r++)
			{
				HtmlDocument.Run run = doc.Runs[r];
				Font f = FontFor(run.Style);
				int i = run.Start, end = run.Start + run.Length;
				while (i < end)
				{
					char c = text[i];
					int j = i + 1;
					int w;
					if (c == '\n')
					{
						boxes.Add(new Box { Start = i, Length = 1, X = PageMargin + x, Width = 0, Run = r });
						EndLine(ref y, ref first, f);
						x = 0;
						i = j;
						continue;
					}
					if (c == ' ')
						w = Measure("a a", f) - Measure("aa", f);
					else if (c == '\t')
						w = Math.Max(8, 24 - x % 24) + 8;
					else
					{
						while (j < end && text[j] != ' ' && text[j] != '\n' && text[j] != '\t') j++;
						w = Measure(text.Substring(i, j - i), f);
						if (x > 0 && x + w > width)
						{
							EndLine(ref y, ref first, f);
							x = 0;
						}
					}
					if (c == ' ' && x == 0 && boxes.Count > first)
						w = 0;
					boxes.Add(new Box { Start = i, Length = j - i, X = PageMargin + x, Width = w, Run = r });
					x += w;
					i = j;
				}
			}
			EndLine(ref y, ref first, Font);
			height = y + PageMargin;
		}

		private void EndLine(ref int y, ref int first, Font f)
		{
			int h = f.Height;
			for (int b = first; b < boxes.Count; b++)
			{
				h = Math.Max(h, FontFor(doc.Runs[boxes[b].Run].Style).Height);
				Box box = boxes[b];
				box.Line = lines.Count;
				boxes[b] = box;
			}
			lines.Add(new Line { Y = y, Height = h, First = first, Count = boxes.Count - first });
			y += h;
			first = boxes.Count;
		}

		private int OffsetY(int offset)
		{
			foreach (Box b in boxes)
				if (b.Start + b.Length > offset) return b.Line == 0 ? 0 : lines[b.Line].Y;
			return height;
		}

		private int TopOffset()
		{
			int y = ScrollY + PageMargin;
			foreach (Line l in lines)
				if (l.Y + l.Height > y && l.Count > 0) return boxes[l.First].Start;
			return 0;
		}

		private int ScrollY
		{
			get { return scrollable ? bar.Value : 0; }
		}

		private void SetScroll(int y)
		{
			int max = Math.Max(0, height - ClientSize.Height);
			bar.Value = Math.Max(0, Math.Min(y, max));
		}

		#endregion

		#region Hit testing

		private int LineAt(int y)
		{
			int found = -1;
			for (int l = 0; l < lines.Count; l++)
				if (lines[l].Y <= y) found = l;
			return found;
		}

		private int OffsetAt(Point p)
		{
			int y = p.Y + ScrollY;
			if (lines.Count == 0) return 0;
			if (y < PageMargin) return 0;
			int li = LineAt(y);
			Line line = lines[li];
			if (y >= line.Y + line.Height && li == lines.Count - 1) return doc.Text.Length;
			if (line.Count == 0) return 0;
			for (int b = line.First; b < line.First + line.Count; b++)
			{
				Box box = boxes[b];
				if (p.X >= box.X + box.Width) continue;
				if (p.X < box.X) return box.Start;
				Font f = FontFor(doc.Runs[box.Run].Style);
				string t = doc.Text.ToString(box.Start, box.Length);
				for (int k = 1; k <= t.Length; k++)
				{
					int w = Measure(t.Substring(0, k), f), wPrev = Measure(t.Substring(0, k - 1), f);
					if (box.X + (w + wPrev) / 2 > p.X) return box.Start + k - 1;
				}
				return box.Start + box.Length;
			}
			Box last = boxes[line.First + line.Count - 1];
			return doc.Text[last.Start] == '\n' ? last.Start : last.Start + last.Length;
		}

		private HtmlLink LinkAt(Point p)
		{
			int y = p.Y + ScrollY;
			int li = LineAt(y);
			if (li < 0 || y >= lines[li].Y + lines[li].Height) return null;
			Line line = lines[li];
			for (int b = line.First; b < line.First + line.Count; b++)
			{
				Box box = boxes[b];
				int link = doc.Runs[box.Run].Style.Link;
				if (p.X >= box.X && p.X < box.X + box.Width && link >= 0) return doc.Links[link];
			}
			return null;
		}

		#endregion

		#region Painting

		/// <summary>Paints the visible lines.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			int scroll = ScrollY, s0 = SelStart, s1 = SelEnd;
			string text = doc.Text.ToString();
			const TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix | TextFormatFlags.NoClipping;
			using (SolidBrush selection = new SolidBrush(Color.FromArgb(173, 214, 255)))
			{
				foreach (Line line in lines)
				{
					if (line.Y + line.Height < scroll || line.Y > scroll + ClientSize.Height) continue;
					for (int b = line.First; b < line.First + line.Count; b++)
					{
						Box box = boxes[b];
						TextStyle style = doc.Runs[box.Run].Style;
						Font f = FontFor(style);
						int y = line.Y + line.Height - f.Height - scroll;
						string t = text.Substring(box.Start, box.Length);
						if (style.Back != Color.Empty)
							using (SolidBrush back = new SolidBrush(style.Back)) g.FillRectangle(back, box.X, y, box.Width, f.Height);
						int a = Math.Max(s0, box.Start), z = Math.Min(s1, box.Start + box.Length);
						if (z > a && t != "\n")
						{
							int x0 = box.X + Measure(t.Substring(0, a - box.Start), f);
							int x1 = z == box.Start + box.Length ? box.X + box.Width : box.X + Measure(t.Substring(0, z - box.Start), f);
							g.FillRectangle(selection, x0, y, Math.Max(1, x1 - x0), f.Height);
						}
						if (box.Width == 0 || t == "\n") continue;
						Color color = style.Fore != Color.Empty ? style.Fore : style.Link >= 0 ? linkColor : ForeColor;
						if (t.Trim().Length > 0) TextRenderer.DrawText(g, t, f, new Point(box.X, y), color, flags);
						if (style.Underline)
							using (Pen pen = new Pen(color)) g.DrawLine(pen, box.X, y + f.Height - 2, box.X + box.Width - 1, y + f.Height - 2);
					}
				}
			}
		}

		/// <summary>Lays the page out again for the new width.</summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			Relayout(false);
		}

		/// <summary>Drops the cached fonts and lays out again.</summary>
		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			foreach (Font f in fonts.Values) f.Dispose();
			fonts.Clear();
			widths.Clear();
			Relayout(true);
		}

		#endregion

		#region Mouse and keys

		/// <summary>Starts a selection.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			if (e.Button != MouseButtons.Left) return;
			down = e.Location;
			dragging = true;
			if ((ModifierKeys & Keys.Shift) == 0) selAnchor = OffsetAt(e.Location);
			selCaret = OffsetAt(e.Location);
			Invalidate();
		}

		/// <summary>Extends the selection while dragging; otherwise tracks the link under the pointer.</summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragging && e.Button == MouseButtons.Left)
			{
				if (e.Y > ClientSize.Height) SetScroll(ScrollY + Font.Height);
				else if (e.Y < 0) SetScroll(ScrollY - Font.Height);
				selCaret = OffsetAt(e.Location);
				Invalidate();
				return;
			}
			InvokeHover(LinkAt(e.Location));
		}

		/// <summary>Ends a selection; a click without dragging on a link clicks it.</summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button != MouseButtons.Left || !dragging) return;
			dragging = false;
			if (Math.Abs(e.X - down.X) < 4 && Math.Abs(e.Y - down.Y) < 4)
			{
				selAnchor = selCaret;
				HtmlLink link = LinkAt(e.Location);
				if (link != null) InvokeClick(link);
			}
		}

		/// <summary>The pointer left the page, so it left any link too.</summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			InvokeHover(null);
		}

		/// <summary>Scrolls three lines per notch.</summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			SetScroll(ScrollY - e.Delta / 120 * 3 * Font.Height);
		}

		/// <summary>The scrolling keys belong to the page.</summary>
		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up: case Keys.Down: case Keys.PageUp: case Keys.PageDown: case Keys.Home: case Keys.End: return true;
			}
			return base.IsInputKey(keyData);
		}

		/// <summary>Ctrl+C copies, Ctrl+A selects all, the scrolling keys scroll.</summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			int page = Math.Max(Font.Height, ClientSize.Height - Font.Height);
			switch (e.KeyCode)
			{
				case Keys.C: if (e.Control) Copy(true); break;
				case Keys.A: if (e.Control) SelectAll(); break;
				case Keys.Up: SetScroll(ScrollY - Font.Height); break;
				case Keys.Down: SetScroll(ScrollY + Font.Height); break;
				case Keys.PageUp: SetScroll(ScrollY - page); break;
				case Keys.PageDown: SetScroll(ScrollY + page); break;
				case Keys.Home: SetScroll(0); break;
				case Keys.End: SetScroll(height); break;
			}
		}

		#endregion

		#region Printing

		private PrintDocument CreatePrintDocument()
		{
			PrintDocument d = new PrintDocument();
			if (pageSettings != null) d.DefaultPageSettings = (PageSettings)pageSettings.Clone();
			string rest = "";
			d.BeginPrint += delegate { rest = PlainText; };
			d.PrintPage += delegate(object sender, PrintPageEventArgs e)
			{
				int chars, lineCount;
				using (StringFormat sf = new StringFormat())
				{
					e.Graphics.MeasureString(rest, Font, e.MarginBounds.Size, sf, out chars, out lineCount);
					if (chars <= 0) chars = rest.Length;
					e.Graphics.DrawString(rest.Substring(0, chars), Font, Brushes.Black, e.MarginBounds, sf);
				}
				rest = rest.Substring(chars);
				e.HasMorePages = rest.Length > 0;
			};
			return d;
		}

		/// <summary>Shows the print dialog and prints the page's text.</summary>
		public void Print()
		{
			using (PrintDocument d = CreatePrintDocument())
			using (PrintDialog dlg = new PrintDialog())
			{
				dlg.Document = d;
				dlg.UseEXDialog = true;
				if (dlg.ShowDialog(FindForm()) == DialogResult.OK) d.Print();
			}
		}

		/// <summary>Shows the print preview of the page's text.</summary>
		public void PrintPreview()
		{
			using (PrintDocument d = CreatePrintDocument())
			using (PrintPreviewDialog dlg = new PrintPreviewDialog())
			{
				dlg.Document = d;
				dlg.ShowDialog(FindForm());
			}
		}

		/// <summary>Shows the page-setup dialog; its settings apply to every later print.</summary>
		public void PageSetup()
		{
			using (PageSetupDialog dlg = new PageSetupDialog())
			{
				dlg.PageSettings = pageSettings == null ? new PageSettings() : (PageSettings)pageSettings.Clone();
				if (dlg.ShowDialog(FindForm()) == DialogResult.OK) pageSettings = dlg.PageSettings;
			}
		}

		#endregion

		/// <summary>Frees the fonts.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (Font f in fonts.Values) f.Dispose();
				fonts.Clear();
			}
			base.Dispose(disposing);
		}
	}
}
