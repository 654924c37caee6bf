using System;
using System.ComponentModel;
using System.Data;

namespace WinUI.CopyVerses
{
	/// <summary>
	/// Typed DataSet holding the last choices of the Copy a Range of Verses dialog: one row of the
	/// table Setting, saved with WriteXml to Config.CopyVerseDatasetPath.
	/// </summary>
	[DesignerCategory("code")]
	public class CopyVerseSetting : DataSet
	{
		private SettingDataTable tableSetting;

		#region Constructors

		/// <summary>Creates the DataSet with its empty Setting table.</summary>
		public CopyVerseSetting()
		{
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}

		#endregion

		#region Properties

		/// <summary>The single table Setting.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SettingDataTable Setting
		{
			get { return this.tableSetting; }
		}

		#endregion

		#region Methods

		/// <summary>Copies the DataSet with its schema.</summary>
		public override DataSet Clone()
		{
			CopyVerseSetting cln = (CopyVerseSetting)base.Clone();
			cln.InitVars();
			return cln;
		}

		private void InitClass()
		{
			this.DataSetName = "CopyVerseSetting";
			this.Prefix = "";
			this.Namespace = "http://tempuri.org/CopyVerseSetting.xsd";
			this.Locale = new System.Globalization.CultureInfo("en-US");
			this.tableSetting = new SettingDataTable();
			this.Tables.Add(this.tableSetting);
		}

		private void InitVars()
		{
			this.tableSetting = (SettingDataTable)this.Tables["Setting"];
			if (this.tableSetting != null) this.tableSetting.InitVars();
		}

		#endregion

		#region SettingDataTable

		/// <summary>The table Setting: the int columns of the dialog's choices.</summary>
		public class SettingDataTable : DataTable
		{
			private DataColumn columnFormat;
			private DataColumn columnFromBook;
			private DataColumn columnFromChapter;
			private DataColumn columnFromVerse;
			private DataColumn columnSetting;
			private DataColumn columnToBook;
			private DataColumn columnToChapter;
			private DataColumn columnToVerse;

			/// <summary>Creates the table with its columns.</summary>
			public SettingDataTable() : base("Setting")
			{
				this.InitClass();
			}

			/// <summary>The row at the given index.</summary>
			public SettingRow this[int index]
			{
				get { return (SettingRow)this.Rows[index]; }
			}

			/// <summary>A new row of this table, not yet added.</summary>
			public SettingRow NewSettingRow()
			{
				return (SettingRow)this.NewRow();
			}

			/// <summary>Adds the row to the table.</summary>
			public void AddSettingRow(SettingRow row)
			{
				this.Rows.Add(row);
			}

			/// <summary>Copies the table with its schema.</summary>
			public override DataTable Clone()
			{
				SettingDataTable cln = (SettingDataTable)base.Clone();
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance()
			{
				return new SettingDataTable();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new SettingRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(SettingRow);
			}

			internal void InitVars()
			{
				this.columnFormat = this.Columns["Format"];
				this.columnFromBook = this.Columns["FromBook"];
				this.columnFromChapter = this.Columns["FromChapter"];
				this.columnFromVerse = this.Columns["FromVerse"];
				this.columnSetting = this.Columns["Setting"];
				this.columnToBook = this.Columns["ToBook"];
				this.columnToChapter = this.Columns["ToChapter"];
				this.columnToVerse = this.Columns["ToVerse"];
			}

			private void InitClass()
			{
				this.columnFormat = this.Columns.Add("Format", typeof(int));
				this.columnFromBook = this.Columns.Add("FromBook", typeof(int));
				this.columnFromChapter = this.Columns.Add("FromChapter", typeof(int));
				this.columnFromVerse = this.Columns.Add("FromVerse", typeof(int));
				this.columnSetting = this.Columns.Add("Setting", typeof(int));
				this.columnToBook = this.Columns.Add("ToBook", typeof(int));
				this.columnToChapter = this.Columns.Add("ToChapter", typeof(int));
				this.columnToVerse = this.Columns.Add("ToVerse", typeof(int));
			}

			internal DataColumn FormatColumn { get { return this.columnFormat; } }
			internal DataColumn FromBookColumn { get { return this.columnFromBook; } }
			internal DataColumn FromChapterColumn { get { return this.columnFromChapter; } }
			internal DataColumn FromVerseColumn { get { return this.columnFromVerse; } }
			internal DataColumn SettingColumn { get { return this.columnSetting; } }
			internal DataColumn ToBookColumn { get { return this.columnToBook; } }
			internal DataColumn ToChapterColumn { get { return this.columnToChapter; } }
			internal DataColumn ToVerseColumn { get { return this.columnToVerse; } }
		}

		#endregion

		#region SettingRow

		/// <summary>
		/// One set of choices. Books, chapters and verses are 0-based; Format 0 is HTML, 1 plain
		/// text; Setting 0 is one verse per line, 1 a simple and 2 a complex paragraph.
		/// </summary>
		public class SettingRow : DataRow
		{
			private SettingDataTable tableSetting;

			internal SettingRow(DataRowBuilder rb) : base(rb)
			{
				this.tableSetting = (SettingDataTable)this.Table;
			}

			/// <summary>0 for HTML, 1 for plain text.</summary>
			public int Format
			{
				get { return (int)this[this.tableSetting.FormatColumn]; }
				set { this[this.tableSetting.FormatColumn] = value; }
			}

			/// <summary>First book, 0-based.</summary>
			public int FromBook
			{
				get { return (int)this[this.tableSetting.FromBookColumn]; }
				set { this[this.tableSetting.FromBookColumn] = value; }
			}

			/// <summary>First chapter, 0-based.</summary>
			public int FromChapter
			{
				get { return (int)this[this.tableSetting.FromChapterColumn]; }
				set { this[this.tableSetting.FromChapterColumn] = value; }
			}

			/// <summary>First verse, 0-based.</summary>
			public int FromVerse
			{
				get { return (int)this[this.tableSetting.FromVerseColumn]; }
				set { this[this.tableSetting.FromVerseColumn] = value; }
			}

			/// <summary>The layout: 0 one verse per line, 1 simple paragraph, 2 complex paragraph.</summary>
			public int Setting
			{
				get { return (int)this[this.tableSetting.SettingColumn]; }
				set { this[this.tableSetting.SettingColumn] = value; }
			}

			/// <summary>Last book, 0-based.</summary>
			public int ToBook
			{
				get { return (int)this[this.tableSetting.ToBookColumn]; }
				set { this[this.tableSetting.ToBookColumn] = value; }
			}

			/// <summary>Last chapter, 0-based.</summary>
			public int ToChapter
			{
				get { return (int)this[this.tableSetting.ToChapterColumn]; }
				set { this[this.tableSetting.ToChapterColumn] = value; }
			}

			/// <summary>Last verse, 0-based.</summary>
			public int ToVerse
			{
				get { return (int)this[this.tableSetting.ToVerseColumn]; }
				set { this[this.tableSetting.ToVerseColumn] = value; }
			}
		}

		#endregion
	}
}
