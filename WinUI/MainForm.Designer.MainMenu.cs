/*
 * Sets up the main window's menu bar, toolbar and go-to-verse bar, all reporting clicks to one
 * handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Resources;

namespace WinUI
{
	public partial class MainForm 
	{
		/// <summary>
		/// Bar entries reuse the keys of the commands registered with the command manager.
		/// </summary>
		private void InitializeComponentPart2()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			((System.ComponentModel.ISupportInitialize)(this.RightRebar39)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar36)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar36)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar36)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pmMainForm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pgRefCom)).BeginInit();
			this.pgRefCom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pgNavigate)).BeginInit();
			this.pgNavigate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.plChapters)).BeginInit();
			this.plChapters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.plHistory)).BeginInit();
			this.plHistory.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.plNavigate)).BeginInit();
			this.plNavigate.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmMainForm
			// 
			this.cmMainForm.AlwaysShowFullMenus = true;
			this.cmMainForm.BottomRebar = this.rbBottom;
			this.cmMainForm.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
				this.cbMainFormToolBar,
				this.cbMainFormToolMenu,
				this.cbGotoVerse});
			this.cmMainForm.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.File,
				this.File_Exit,
				this.File_Print_Page_Setup,
				this.File_Print,
				this.File_Print_Chapter,
				this.File_Print_Commentary,
				this.File_Print_Reference,
				this.File_PrintPreview,
				this.File_PrintPreview_Chapter,
				this.File_PrintPreview_Commentary,
				this.File_PrintPreview_Reference,
				this.uiCommand1,
				this.Edit_Copy,
				this.Edit_Copy_Formatted,
				this.Edit_Copy_Range,
				this.View,
				this.View_Links,
				this.View_Notes,
				this.Tools,
				this.Tools_Search,
				this.Tools_Listen,
				this.Tools_Maps,
				this.Tools_Gospel,
				this.Tools_Compare,
				this.Tools_TalbeNor,
				this.Tools_Email,
				this.Tools_Email_Chapter,
				this.Tools_Email_Commentary,
				this.Tools_Email_Reference,
				this.Tools_Email_All,
				this.Tools_Options,
				this.Export,
				this.Export_Word,
				this.Export_PDF,
				this.Export_HTML,
				this.Export_Word_Chapter,
				this.Export_Word_Commentary,
				this.Export_Word_Reference,
				this.Export_Word_SearchResult,
				this.Export_PDF_Chapter,
				this.Export_PDF_Commentary,
				this.Export_PDF_Reference,
				this.Export_PDF_SearchResult,
				this.Export_HTML_Chapter,
				this.Export_HTML_Commentary,
				this.Export_HTML_Reference,
				this.Export_HTML_SearchResult,
				this.DailyReading,
				this.DailyReading_Morning,
				this.DailyReading_Evening,
				this.DailyReading_Calendar,
				this.AddBooks,
				this.AddBooks_AddBibles,
				this.AddBooks_NIV,
				this.AddBooks_Maps,
				this.AddBooks_FreeCD,
				this.Help,
				this.Help_About,
				this.Help_Report,
				this.Help_ScreenJPG,
				this.Help_WebSite,
				this.Help_CheckUpdates,
				this.Help_WhatOnCD,
				this.Help_GetCD,
				this.Help_Copyright,
				this.Help_Videos,
				this.Highlight,
				this.IncreaseFont,
				this.DecreaseFont,
				this.HighlightClear,
				this.GO_Book,
				this.GO_Chapter,
				this.GO_Verse,
				this.GO_GO,
				this.HELP_DONATE,
				this.Tools_Compare_From,
				this.Tools_Compare_To,
				this.Highlight0Color,
				this.Highlight1Color,
				this.Highlight2Color,
				this.Highlight3Color,
				this.Highlight4Color,
				this.Highlight5Color,
				this.Highlight6Color,
				this.Highlight7Color,
				this.Highlight8Color,
				this.Highlight9Color,
				this.HighlighOnContextMenu,
				this.Help_WebVersion});
			this.cmMainForm.ContainerControl = this;
			this.cmMainForm.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
				this.ctxMainMenu});
			this.cmMainForm.Id = new System.Guid("413f0ccb-66cf-43b5-8e0a-c06faef9cdd6");
			this.cmMainForm.ImageList = this.ilMainToolBar;
			this.cmMainForm.LeftRebar = this.rbLeft;
			this.cmMainForm.RightRebar = this.rbRight;
			this.cmMainForm.TopRebar = this.rbTop;
			// 
			// rbBottom
			// 
			this.rbBottom.CommandManager = this.cmMainForm;
			this.rbBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.rbBottom.Location = new System.Drawing.Point(0, 0);
			this.rbBottom.Name = "rbBottom";
			this.rbBottom.TabIndex = 0;
			// 
			// cbMainFormToolBar
			// 
			this.cbMainFormToolBar.CommandManager = this.cmMainForm;
			this.cbMainFormToolBar.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.Tools_Search2,
				this.Edit_Copy2,
				this.View_Notes2,
				this.Tools_Email_Chapter2,
				this.Tools_Listen2,
				this.Tools_Maps2,
				this.Tools_Gospel2,
				this.View_Links2,
				this.Separator4,
				this.Highlight1,
				this.IncreaseFont1,
				this.DecreaseFont1,
				this.Separator10,
				this.Tools_Compare2,
				this.Tools_Compare_From1,
				this.Tools_Compare_To1,
				this.Separator6,
				this.Tools_Options2,
				this.HELP_DONATE1,
				this.Separator7,
				this.Help_Videos2,
				this.Separator5});
			this.cbMainFormToolBar.FloatingLocation = new System.Drawing.Point(51, 205);
			this.cbMainFormToolBar.FloatingSize = new System.Drawing.Size(63, 22);
			this.cbMainFormToolBar.Key = "cbMainFormToolBar";
			this.cbMainFormToolBar.Location = new System.Drawing.Point(0, 24);
			this.cbMainFormToolBar.Name = "cbMainFormToolBar";
			this.cbMainFormToolBar.RowIndex = 1;
			this.cbMainFormToolBar.Size = new System.Drawing.Size(582, 26);
			this.cbMainFormToolBar.TabIndex = 0;
			this.cbMainFormToolBar.Text = "ToolBar";
			this.cbMainFormToolBar.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.cbMainForm_CommandClick);
			// 
			// Tools_Search2
			// 
			this.Tools_Search2.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
			this.Tools_Search2.Image = ((System.Drawing.Image)(resources.GetObject("Tools_Search2.Image")));
			this.Tools_Search2.Key = "Tools_Search";
			this.Tools_Search2.Name = "Tools_Search2";
			this.Tools_Search2.ToolTipText = "Power Search - Bibles, Commentaries & References";
			// 
			// Edit_Copy2
			// 
			this.Edit_Copy2.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
			this.Edit_Copy2.Key = "Edit_Copy";
			this.Edit_Copy2.Name = "Edit_Copy2";
			this.Edit_Copy2.ToolTipText = "Copy Selected Text";
			// 
			// View_Notes2
			// 
			this.View_Notes2.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
			this.View_Notes2.Key = "View_Notes";
			this.View_Notes2.Name = "View_Notes2";
			this.View_Notes2.ToolTipText = "Edit or create personal note for this chapter";
			// 
			// Tools_Email_Chapter2
			// 
			this.Tools_Email_Chapter2.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
			this.Tools_Email_Chapter2.Key = "Tools_Email_Chapter";
			this.Tools_Email_Chapter2.Name = "Tools_Email_Chapter2";
			// 
			// Tools_Listen2
			// 
			this.Tools_Listen2.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
			this.Tools_Listen2.Key = "Tools_Listen";
			this.Tools_Listen2.Name = "Tools_Listen2";
			this.Tools_Listen2.ToolTipText = "Listen to Chapter";
			// 
			// Tools_Maps2
			// 
			this.Tools_Maps2.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
			this.Tools_Maps2.Key = "Tools_Maps";
			this.Tools_Maps2.Name = "Tools_Maps2";
			// 
			// Tools_Gospel2
			// 
			this.Tools_Gospel2.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
			this.Tools_Gospel2.Key = "Tools_Gospel";
			this.Tools_Gospel2.Name = "Tools_Gospel2";
			// 
			// View_Links2
			// 
			this.View_Links2.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
			this.View_Links2.Key = "View_Links";
			this.View_Links2.Name = "View_Links2";
			// 
			// Separator4
			// 
			this.Separator4.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator4.Key = "Separator";
			this.Separator4.Name = "Separator4";
			// 
			// Highlight1
			// 
			this.Highlight1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
			this.Highlight1.Key = "Highlight";
			this.Highlight1.Name = "Highlight1";
			// 
			// IncreaseFont1
			// 
			this.IncreaseFont1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
			this.IncreaseFont1.Key = "IncreaseFont";
			this.IncreaseFont1.Name = "IncreaseFont1";
			// 
			// DecreaseFont1
			// 
			this.DecreaseFont1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
			this.DecreaseFont1.Key = "DecreaseFont";
			this.DecreaseFont1.Name = "DecreaseFont1";
			// 
			// Separator10
			// 
			this.Separator10.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator10.Key = "Separator";
			this.Separator10.Name = "Separator10";
			// 
			// Tools_Compare2
			// 
			this.Tools_Compare2.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
			this.Tools_Compare2.Key = "Tools_Compare";
			this.Tools_Compare2.Name = "Tools_Compare2";
			// 
			// Tools_Compare_From1
			// 
			this.Tools_Compare_From1.ControlWidth = 50;
			this.Tools_Compare_From1.IsEditableControl = Janus.Windows.UI.InheritableBoolean.False;
			this.Tools_Compare_From1.Key = "Tools_Compare_From";
			this.Tools_Compare_From1.Name = "Tools_Compare_From1";
			this.Tools_Compare_From1.ToolTipText = "Bible to Compare";
			// 
			// Tools_Compare_To1
			// 
			this.Tools_Compare_To1.ControlWidth = 50;
			this.Tools_Compare_To1.IsEditableControl = Janus.Windows.UI.InheritableBoolean.False;
			this.Tools_Compare_To1.Key = "Tools_Compare_To";
			this.Tools_Compare_To1.Name = "Tools_Compare_To1";
			this.Tools_Compare_To1.ToolTipText = "Bible to Compare";
			// 
			// Separator6
			// 
			this.Separator6.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator6.Key = "Separator";
			this.Separator6.Name = "Separator6";
			// 
			// Tools_Options2
			// 
			this.Tools_Options2.Key = "Tools_Options";
			this.Tools_Options2.Name = "Tools_Options2";
			// 
			// HELP_DONATE1
			// 
			this.HELP_DONATE1.Key = "HELP_DONATE";
			this.HELP_DONATE1.Name = "HELP_DONATE1";
			// 
			// Separator7
			// 
			this.Separator7.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator7.Key = "Separator";
			this.Separator7.Name = "Separator7";
			// 
			// Help_Videos2
			// 
			this.Help_Videos2.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
			this.Help_Videos2.Key = "Help_Videos";
			this.Help_Videos2.Name = "Help_Videos2";
			// 
			// Separator5
			// 
			this.Separator5.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator5.Key = "Separator";
			this.Separator5.Name = "Separator5";
			// 
			// cbMainFormToolMenu
			// 
			this.cbMainFormToolMenu.CommandBarType = Janus.Windows.UI.CommandBars.CommandBarType.Menu;
			this.cbMainFormToolMenu.CommandManager = this.cmMainForm;
			this.cbMainFormToolMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.File1,
				this.uiCommand2,
				this.View1,
				this.Tools1,
				this.Export1,
				this.DailyReading1,
				this.AddBooks1,
				this.Help1});
			this.cbMainFormToolMenu.Key = "cbMainFormToolMenu";
			this.cbMainFormToolMenu.Location = new System.Drawing.Point(0, 0);
			this.cbMainFormToolMenu.Name = "cbMainFormToolMenu";
			this.cbMainFormToolMenu.RowIndex = 0;
			this.cbMainFormToolMenu.Size = new System.Drawing.Size(912, 24);
			this.cbMainFormToolMenu.TabIndex = 1;
			this.cbMainFormToolMenu.Text = "Menu";
			this.cbMainFormToolMenu.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.cbMainForm_CommandClick);
			// 
			// File1
			// 
			this.File1.Key = "File";
			this.File1.Name = "File1";
			// 
			// uiCommand2
			// 
			this.uiCommand2.Key = "Edit";
			this.uiCommand2.Name = "uiCommand2";
			// 
			// View1
			// 
			this.View1.Key = "View";
			this.View1.Name = "View1";
			// 
			// Tools1
			// 
			this.Tools1.Key = "Tools";
			this.Tools1.Name = "Tools1";
			// 
			// Export1
			// 
			this.Export1.Key = "Export";
			this.Export1.Name = "Export1";
			// 
			// DailyReading1
			// 
			this.DailyReading1.Key = "DailyReading";
			this.DailyReading1.Name = "DailyReading1";
			// 
			// AddBooks1
			// 
			this.AddBooks1.Key = "AddBooks";
			this.AddBooks1.Name = "AddBooks1";
			// 
			// Help1
			// 
			this.Help1.Key = "Help";
			this.Help1.Name = "Help1";
			// 
			// cbGotoVerse
			// 
			this.cbGotoVerse.AllowDelete = true;
			this.cbGotoVerse.AllowDrop = true;
			this.cbGotoVerse.AllowRename = true;
			this.cbGotoVerse.CommandManager = this.cmMainForm;
			this.cbGotoVerse.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.GO_Book1,
				this.GO_Chapter1,
				this.GO_Verse1,
				this.GO_GO1});
			this.cbGotoVerse.Key = "cbMainFormGoToVerse";
			this.cbGotoVerse.Location = new System.Drawing.Point(582, 24);
			this.cbGotoVerse.Name = "cbGotoVerse";
			this.cbGotoVerse.RowIndex = 1;
			this.cbGotoVerse.Size = new System.Drawing.Size(180, 26);
			this.cbGotoVerse.TabIndex = 2;
			this.cbGotoVerse.Text = "Go to Verse";
			this.cbGotoVerse.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.cbMainForm_CommandClick);
			// 
			// GO_Book1
			// 
			this.GO_Book1.ControlWidth = 50;
			this.GO_Book1.Key = "GO_Book";
			this.GO_Book1.Name = "GO_Book1";
			this.GO_Book1.ToolTipText = "Select or enter a Book. eg  \"ge\"";
			// 
			// GO_Chapter1
			// 
			this.GO_Chapter1.ControlValue = "";
			this.GO_Chapter1.ControlWidth = 30;
			this.GO_Chapter1.Key = "GO_Chapter";
			this.GO_Chapter1.Name = "GO_Chapter1";
			this.GO_Chapter1.ToolTipText = "Enter the chapter (optional)";
			// 
			// GO_Verse1
			// 
			this.GO_Verse1.ControlValue = "";
			this.GO_Verse1.ControlWidth = 30;
			this.GO_Verse1.Key = "GO_Verse";
			this.GO_Verse1.Name = "GO_Verse1";
			this.GO_Verse1.ToolTipText = "Enter the verse (optional)";
			// 
			// GO_GO1
			// 
			this.GO_GO1.Image = ((System.Drawing.Image)(resources.GetObject("GO_GO1.Image")));
			this.GO_GO1.Key = "GO_GO";
			this.GO_GO1.Name = "GO_GO1";
			// 
			// File
			// 
			this.File.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.File_Print_Page_Setup1,
				this.File_PrintPreview1,
				this.File_Print1,
				this.Separator1,
				this.File_Exit1});
			this.File.Key = "File";
			this.File.Name = "File";
			this.File.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftQ;
			this.File.Text = "&File";
			this.File.ToolTipText = "File";
			// 
			// File_Print_Page_Setup1
			// 
			this.File_Print_Page_Setup1.Key = "File_Print_Page_Setup";
			this.File_Print_Page_Setup1.Name = "File_Print_Page_Setup1";
			this.File_Print_Page_Setup1.ToolTipText = "Print Page Setup";
			// 
			// File_PrintPreview1
			// 
			this.File_PrintPreview1.Key = "File_PrintPreview";
			this.File_PrintPreview1.Name = "File_PrintPreview1";
			this.File_PrintPreview1.ToolTipText = "Print Preview";
			// 
			// File_Print1
			// 
			this.File_Print1.Key = "File_Print";
			this.File_Print1.Name = "File_Print1";
			this.File_Print1.ToolTipText = "Print";
			// 
			// Separator1
			// 
			this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator1.Key = "Separator";
			this.Separator1.Name = "Separator1";
			// 
			// File_Exit1
			// 
			this.File_Exit1.Key = "File_Exit";
			this.File_Exit1.Name = "File_Exit1";
			this.File_Exit1.Shortcut = System.Windows.Forms.Shortcut.ShiftF4;
			this.File_Exit1.ToolTipText = "Exit";
			// 
			// File_Exit
			// 
			this.File_Exit.Key = "File_Exit";
			this.File_Exit.Name = "File_Exit";
			this.File_Exit.Text = "E&xit";
			this.File_Exit.ToolTipText = "Exit";
			// 
			// File_Print_Page_Setup
			// 
			this.File_Print_Page_Setup.Icon = ((System.Drawing.Icon)(resources.GetObject("File_Print_Page_Setup.Icon")));
			this.File_Print_Page_Setup.Key = "File_Print_Page_Setup";
			this.File_Print_Page_Setup.Name = "File_Print_Page_Setup";
			this.File_Print_Page_Setup.Text = "Print Page Setup";
			this.File_Print_Page_Setup.ToolTipText = "Page setup";
			// 
			// File_Print
			// 
			this.File_Print.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.File_Print_Chapter1,
				this.File_Print_Commentary1,
				this.File_Print_Reference1});
			this.File_Print.Image = ((System.Drawing.Image)(resources.GetObject("File_Print.Image")));
			this.File_Print.Key = "File_Print";
			this.File_Print.Name = "File_Print";
			this.File_Print.Text = "Print";
			this.File_Print.ToolTipText = "Print";
			// 
			// File_Print_Chapter1
			// 
			this.File_Print_Chapter1.Key = "File_Print_Chapter";
			this.File_Print_Chapter1.Name = "File_Print_Chapter1";
			// 
			// File_Print_Commentary1
			// 
			this.File_Print_Commentary1.Key = "File_Print_Commentary";
			this.File_Print_Commentary1.Name = "File_Print_Commentary1";
			// 
			// File_Print_Reference1
			// 
			this.File_Print_Reference1.Key = "File_Print_Reference";
			this.File_Print_Reference1.Name = "File_Print_Reference1";
			// 
			// File_Print_Chapter
			// 
			this.File_Print_Chapter.Image = ((System.Drawing.Image)(resources.GetObject("File_Print_Chapter.Image")));
			this.File_Print_Chapter.Key = "File_Print_Chapter";
			this.File_Print_Chapter.Name = "File_Print_Chapter";
			this.File_Print_Chapter.Text = "Chapter";
			this.File_Print_Chapter.ToolTipText = "Print Chapter";
			// 
			// File_Print_Commentary
			// 
			this.File_Print_Commentary.Image = ((System.Drawing.Image)(resources.GetObject("File_Print_Commentary.Image")));
			this.File_Print_Commentary.Key = "File_Print_Commentary";
			this.File_Print_Commentary.Name = "File_Print_Commentary";
			this.File_Print_Commentary.Text = "Commentary";
			this.File_Print_Commentary.ToolTipText = "Print Commentary";
			// 
			// File_Print_Reference
			// 
			this.File_Print_Reference.Image = ((System.Drawing.Image)(resources.GetObject("File_Print_Reference.Image")));
			this.File_Print_Reference.Key = "File_Print_Reference";
			this.File_Print_Reference.Name = "File_Print_Reference";
			this.File_Print_Reference.Text = "Reference";
			this.File_Print_Reference.ToolTipText = "Print Reference";
			// 
			// File_PrintPreview
			// 
			this.File_PrintPreview.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.File_PrintPreview_Chapter1,
				this.File_PrintPreview_Commentary1,
				this.File_PrintPreview_Reference1});
			this.File_PrintPreview.Key = "File_PrintPreview";
			this.File_PrintPreview.Name = "File_PrintPreview";
			this.File_PrintPreview.Text = "Print Preview";
			this.File_PrintPreview.ToolTipText = "Print Preview";
			// 
			// File_PrintPreview_Chapter1
			// 
			this.File_PrintPreview_Chapter1.Key = "File_PrintPreview_Chapter";
			this.File_PrintPreview_Chapter1.Name = "File_PrintPreview_Chapter1";
			// 
			// File_PrintPreview_Commentary1
			// 
			this.File_PrintPreview_Commentary1.Key = "File_PrintPreview_Commentary";
			this.File_PrintPreview_Commentary1.Name = "File_PrintPreview_Commentary1";
			// 
			// File_PrintPreview_Reference1
			// 
			this.File_PrintPreview_Reference1.Key = "File_PrintPreview_Reference";
			this.File_PrintPreview_Reference1.Name = "File_PrintPreview_Reference1";
			// 
			// File_PrintPreview_Chapter
			// 
			this.File_PrintPreview_Chapter.Image = ((System.Drawing.Image)(resources.GetObject("File_PrintPreview_Chapter.Image")));
			this.File_PrintPreview_Chapter.Key = "File_PrintPreview_Chapter";
			this.File_PrintPreview_Chapter.Name = "File_PrintPreview_Chapter";
			this.File_PrintPreview_Chapter.Text = "Chapter";
			this.File_PrintPreview_Chapter.ToolTipText = "Print Preview Chapter";
			// 
			// File_PrintPreview_Commentary
			// 
			this.File_PrintPreview_Commentary.Image = ((System.Drawing.Image)(resources.GetObject("File_PrintPreview_Commentary.Image")));
			this.File_PrintPreview_Commentary.Key = "File_PrintPreview_Commentary";
			this.File_PrintPreview_Commentary.Name = "File_PrintPreview_Commentary";
			this.File_PrintPreview_Commentary.Text = "Commentary";
			this.File_PrintPreview_Commentary.ToolTipText = "Print Preview Commentary";
			// 
			// File_PrintPreview_Reference
			// 
			this.File_PrintPreview_Reference.Image = ((System.Drawing.Image)(resources.GetObject("File_PrintPreview_Reference.Image")));
			this.File_PrintPreview_Reference.Key = "File_PrintPreview_Reference";
			this.File_PrintPreview_Reference.Name = "File_PrintPreview_Reference";
			this.File_PrintPreview_Reference.Text = "Reference";
			this.File_PrintPreview_Reference.ToolTipText = "Preint Preview Reference";
			// 
			// uiCommand1
			// 
			this.uiCommand1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.Edit_Copy1,
				this.Edit_Copy_Formatted1,
				this.Edit_Copy_Range1});
			this.uiCommand1.Key = "Edit";
			this.uiCommand1.Name = "uiCommand1";
			this.uiCommand1.Text = "&Edit";
			// 
			// Edit_Copy1
			// 
			this.Edit_Copy1.Key = "Edit_Copy";
			this.Edit_Copy1.Name = "Edit_Copy1";
			// 
			// Edit_Copy_Formatted1
			// 
			this.Edit_Copy_Formatted1.Key = "Edit_Copy_Formatted";
			this.Edit_Copy_Formatted1.Name = "Edit_Copy_Formatted1";
			// 
			// Edit_Copy_Range1
			// 
			this.Edit_Copy_Range1.Key = "Edit_Copy_Range";
			this.Edit_Copy_Range1.Name = "Edit_Copy_Range1";
			// 
			// Edit_Copy
			// 
			this.Edit_Copy.Image = ((System.Drawing.Image)(resources.GetObject("Edit_Copy.Image")));
			this.Edit_Copy.Key = "Edit_Copy";
			this.Edit_Copy.Name = "Edit_Copy";
			this.Edit_Copy.Text = "&Copy";
			this.Edit_Copy.ToolTipText = "Copy";
			// 
			// Edit_Copy_Formatted
			// 
			this.Edit_Copy_Formatted.Image = ((System.Drawing.Image)(resources.GetObject("Edit_Copy_Formatted.Image")));
			this.Edit_Copy_Formatted.Key = "Edit_Copy_Formatted";
			this.Edit_Copy_Formatted.Name = "Edit_Copy_Formatted";
			this.Edit_Copy_Formatted.Text = "Copy (Formatted)";
			this.Edit_Copy_Formatted.ToolTipText = "Copy Formatted (HTML)";
			// 
			// Edit_Copy_Range
			// 
			this.Edit_Copy_Range.Image = ((System.Drawing.Image)(resources.GetObject("Edit_Copy_Range.Image")));
			this.Edit_Copy_Range.Key = "Edit_Copy_Range";
			this.Edit_Copy_Range.Name = "Edit_Copy_Range";
			this.Edit_Copy_Range.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftC;
			this.Edit_Copy_Range.Text = "Copy A Verse Range...";
			// 
			// View
			// 
			this.View.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.View_Links1,
				this.View_Notes1});
			this.View.Key = "View";
			this.View.Name = "View";
			this.View.Text = "&View";
			// 
			// View_Links1
			// 
			this.View_Links1.Key = "View_Links";
			this.View_Links1.Name = "View_Links1";
			this.View_Links1.ToolTipText = "View Commentary and Reference Links";
			// 
			// View_Notes1
			// 
			this.View_Notes1.Key = "View_Notes";
			this.View_Notes1.Name = "View_Notes1";
			this.View_Notes1.ToolTipText = "Edit or create personal note for this chapter";
			// 
			// View_Links
			// 
			this.View_Links.Image = ((System.Drawing.Image)(resources.GetObject("View_Links.Image")));
			this.View_Links.Key = "View_Links";
			this.View_Links.Name = "View_Links";
			this.View_Links.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
			this.View_Links.Text = "Turn ON/OFF Commentary and Reference Links";
			this.View_Links.ToolTipText = "Turn ON/OFF Commentary and Reference Links";
			// 
			// View_Notes
			// 
			this.View_Notes.Image = ((System.Drawing.Image)(resources.GetObject("View_Notes.Image")));
			this.View_Notes.Key = "View_Notes";
			this.View_Notes.Name = "View_Notes";
			this.View_Notes.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.View_Notes.Text = "Edit or create personal note for this chapter";
			this.View_Notes.ToolTipText = "Edit or create personal note for this chapter";
			// 
			// Tools
			// 
			this.Tools.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.Tools_Search1,
				this.Tools_Listen1,
				this.Tools_Maps1,
				this.Tools_Gospel1,
				this.Tools_Compare1,
				this.Tools_TalbeNor1,
				this.Tools_Email1,
				this.Separator2,
				this.Tools_Options1});
			this.Tools.Key = "Tools";
			this.Tools.Name = "Tools";
			this.Tools.Text = "&Tools";
			// 
			// Tools_Search1
			// 
			this.Tools_Search1.Image = ((System.Drawing.Image)(resources.GetObject("Tools_Search1.Image")));
			this.Tools_Search1.Key = "Tools_Search";
			this.Tools_Search1.Name = "Tools_Search1";
			// 
			// Tools_Listen1
			// 
			this.Tools_Listen1.Image = ((System.Drawing.Image)(resources.GetObject("Tools_Listen1.Image")));
			this.Tools_Listen1.Key = "Tools_Listen";
			this.Tools_Listen1.Name = "Tools_Listen1";
			// 
			// Tools_Maps1
			// 
			this.Tools_Maps1.Icon = ((System.Drawing.Icon)(resources.GetObject("Tools_Maps1.Icon")));
			this.Tools_Maps1.Key = "Tools_Maps";
			this.Tools_Maps1.Name = "Tools_Maps1";
			// 
			// Tools_Gospel1
			// 
			this.Tools_Gospel1.Icon = ((System.Drawing.Icon)(resources.GetObject("Tools_Gospel1.Icon")));
			this.Tools_Gospel1.Key = "Tools_Gospel";
			this.Tools_Gospel1.Name = "Tools_Gospel1";
			// 
			// Tools_Compare1
			// 
			this.Tools_Compare1.Image = ((System.Drawing.Image)(resources.GetObject("Tools_Compare1.Image")));
			this.Tools_Compare1.Key = "Tools_Compare";
			this.Tools_Compare1.Name = "Tools_Compare1";
			// 
			// Tools_TalbeNor1
			// 
			this.Tools_TalbeNor1.Key = "Tools_TalbeNor";
			this.Tools_TalbeNor1.Name = "Tools_TalbeNor1";
			// 
			// Tools_Email1
			// 
			this.Tools_Email1.Key = "Tools_Email";
			this.Tools_Email1.Name = "Tools_Email1";
			// 
			// Separator2
			// 
			this.Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator2.Key = "Separator";
			this.Separator2.Name = "Separator2";
			// 
			// Tools_Options1
			// 
			this.Tools_Options1.Image = ((System.Drawing.Image)(resources.GetObject("Tools_Options1.Image")));
			this.Tools_Options1.Key = "Tools_Options";
			this.Tools_Options1.Name = "Tools_Options1";
			// 
			// Tools_Search
			// 
			this.Tools_Search.Image = ((System.Drawing.Image)(resources.GetObject("Tools_Search.Image")));
			this.Tools_Search.Key = "Tools_Search";
			this.Tools_Search.Name = "Tools_Search";
			this.Tools_Search.Shortcut = System.Windows.Forms.Shortcut.F3;
			this.Tools_Search.Text = "Power Search";
			this.Tools_Search.ToolTipText = "Power Search";
			// 
			// Tools_Listen
			// 
			this.Tools_Listen.Image = ((System.Drawing.Image)(resources.GetObject("Tools_Listen.Image")));
			this.Tools_Listen.Key = "Tools_Listen";
			this.Tools_Listen.Name = "Tools_Listen";
			this.Tools_Listen.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.Tools_Listen.Text = "Listen to Chapter";
			this.Tools_Listen.ToolTipText = "Listen to Chapter";
			// 
			// Tools_Maps
			// 
			this.Tools_Maps.Icon = ((System.Drawing.Icon)(resources.GetObject("Tools_Maps.Icon")));
			this.Tools_Maps.Key = "Tools_Maps";
			this.Tools_Maps.Name = "Tools_Maps";
			this.Tools_Maps.Shortcut = System.Windows.Forms.Shortcut.CtrlM;
			this.Tools_Maps.Text = "Bible Maps...";
			this.Tools_Maps.ToolTipText = "Bible Maps";
			// 
			// Tools_Gospel
			// 
			this.Tools_Gospel.Image = ((System.Drawing.Image)(resources.GetObject("Tools_Gospel.Image")));
			this.Tools_Gospel.Key = "Tools_Gospel";
			this.Tools_Gospel.Name = "Tools_Gospel";
			this.Tools_Gospel.Shortcut = System.Windows.Forms.Shortcut.CtrlG;
			this.Tools_Gospel.Text = "Compare Gospel Stories...";
			this.Tools_Gospel.ToolTipText = "Compare Gospel Stories";
			// 
			// Tools_Compare
			// 
			this.Tools_Compare.Image = ((System.Drawing.Image)(resources.GetObject("Tools_Compare.Image")));
			this.Tools_Compare.IsEditableControl = Janus.Windows.UI.InheritableBoolean.True;
			this.Tools_Compare.Key = "Tools_Compare";
			this.Tools_Compare.Name = "Tools_Compare";
			this.Tools_Compare.Shortcut = System.Windows.Forms.Shortcut.CtrlB;
			this.Tools_Compare.Text = "Toggle Compare Bibles Mode ON/OFF";
			this.Tools_Compare.ToolTipText = "Toggle Compare Bibles Mode ON/OFF";
			// 
			// Tools_TalbeNor
			// 
			this.Tools_TalbeNor.Icon = ((System.Drawing.Icon)(resources.GetObject("Tools_TalbeNor.Icon")));
			this.Tools_TalbeNor.Key = "Tools_TalbeNor";
			this.Tools_TalbeNor.Name = "Tools_TalbeNor";
			this.Tools_TalbeNor.Shortcut = System.Windows.Forms.Shortcut.Ctrl9;
			this.Tools_TalbeNor.Text = "TalbeNor Explorer";
			// 
			// Tools_Email
			// 
			this.Tools_Email.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.Tools_Email_Chapter1,
				this.Tools_Email_Commentary1,
				this.Tools_Email_Reference1,
				this.Tools_Email_All1});
			this.Tools_Email.Image = ((System.Drawing.Image)(resources.GetObject("Tools_Email.Image")));
			this.Tools_Email.Key = "Tools_Email";
			this.Tools_Email.Name = "Tools_Email";
			this.Tools_Email.Text = "Email Texts";
			// 
			// Tools_Email_Chapter1
			// 
			this.Tools_Email_Chapter1.Key = "Tools_Email_Chapter";
			this.Tools_Email_Chapter1.Name = "Tools_Email_Chapter1";
			// 
			// Tools_Email_Commentary1
			// 
			this.Tools_Email_Commentary1.Key = "Tools_Email_Commentary";
			this.Tools_Email_Commentary1.Name = "Tools_Email_Commentary1";
			// 
			// Tools_Email_Reference1
			// 
			this.Tools_Email_Reference1.Key = "Tools_Email_Reference";
			this.Tools_Email_Reference1.Name = "Tools_Email_Reference1";
			// 
			// Tools_Email_All1
			// 
			this.Tools_Email_All1.Key = "Tools_Email_All";
			this.Tools_Email_All1.Name = "Tools_Email_All1";
			// 
			// Tools_Email_Chapter
			// 
			this.Tools_Email_Chapter.Image = ((System.Drawing.Image)(resources.GetObject("Tools_Email_Chapter.Image")));
			this.Tools_Email_Chapter.Key = "Tools_Email_Chapter";
			this.Tools_Email_Chapter.Name = "Tools_Email_Chapter";
			this.Tools_Email_Chapter.Text = "Chapter";
			this.Tools_Email_Chapter.ToolTipText = "Email Chapter";
			// 
			// Tools_Email_Commentary
			// 
			this.Tools_Email_Commentary.Image = ((System.Drawing.Image)(resources.GetObject("Tools_Email_Commentary.Image")));
			this.Tools_Email_Commentary.Key = "Tools_Email_Commentary";
			this.Tools_Email_Commentary.Name = "Tools_Email_Commentary";
			this.Tools_Email_Commentary.Text = "Commentary";
			this.Tools_Email_Commentary.ToolTipText = "Email Commentary";
			// 
			// Tools_Email_Reference
			// 
			this.Tools_Email_Reference.Image = ((System.Drawing.Image)(resources.GetObject("Tools_Email_Reference.Image")));
			this.Tools_Email_Reference.Key = "Tools_Email_Reference";
			this.Tools_Email_Reference.Name = "Tools_Email_Reference";
			this.Tools_Email_Reference.Text = "Reference";
			this.Tools_Email_Reference.ToolTipText = "Email Reference";
			// 
			// Tools_Email_All
			// 
			this.Tools_Email_All.Image = ((System.Drawing.Image)(resources.GetObject("Tools_Email_All.Image")));
			this.Tools_Email_All.Key = "Tools_Email_All";
			this.Tools_Email_All.Name = "Tools_Email_All";
			this.Tools_Email_All.Text = "All";
			this.Tools_Email_All.ToolTipText = "Email All";
			// 
			// Tools_Options
			// 
			this.Tools_Options.Icon = ((System.Drawing.Icon)(resources.GetObject("Tools_Options.Icon")));
			this.Tools_Options.Key = "Tools_Options";
			this.Tools_Options.Name = "Tools_Options";
			this.Tools_Options.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftO;
			this.Tools_Options.Text = "Options";
			this.Tools_Options.ToolTipText = "Options";
			// 
			// Export
			// 
			this.Export.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.Export_Word1,
				this.Export_PDF1,
				this.Export_HTML1});
			this.Export.Key = "Export";
			this.Export.Name = "Export";
			this.Export.Text = "&Export";
			// 
			// Export_Word1
			// 
			this.Export_Word1.Image = ((System.Drawing.Image)(resources.GetObject("Export_Word1.Image")));
			this.Export_Word1.Key = "Export_Word";
			this.Export_Word1.Name = "Export_Word1";
			// 
			// Export_PDF1
			// 
			this.Export_PDF1.Image = ((System.Drawing.Image)(resources.GetObject("Export_PDF1.Image")));
			this.Export_PDF1.Key = "Export_PDF";
			this.Export_PDF1.Name = "Export_PDF1";
			// 
			// Export_HTML1
			// 
			this.Export_HTML1.Image = ((System.Drawing.Image)(resources.GetObject("Export_HTML1.Image")));
			this.Export_HTML1.Key = "Export_HTML";
			this.Export_HTML1.Name = "Export_HTML1";
			// 
			// Export_Word
			// 
			this.Export_Word.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.Export_Word_Chapter1,
				this.Export_Word_Commentary1,
				this.Export_Word_Reference1,
				this.Export_Word_SearchResult1});
			this.Export_Word.Key = "Export_Word";
			this.Export_Word.Name = "Export_Word";
			this.Export_Word.Text = "Word";
			this.Export_Word.ToolTipText = "Export Word";
			// 
			// Export_Word_Chapter1
			// 
			this.Export_Word_Chapter1.Key = "Export_Word_Chapter";
			this.Export_Word_Chapter1.Name = "Export_Word_Chapter1";
			// 
			// Export_Word_Commentary1
			// 
			this.Export_Word_Commentary1.Key = "Export_Word_Commentary";
			this.Export_Word_Commentary1.Name = "Export_Word_Commentary1";
			// 
			// Export_Word_Reference1
			// 
			this.Export_Word_Reference1.Key = "Export_Word_Reference";
			this.Export_Word_Reference1.Name = "Export_Word_Reference1";
			// 
			// Export_Word_SearchResult1
			// 
			this.Export_Word_SearchResult1.Key = "Export_Word_SearchResult";
			this.Export_Word_SearchResult1.Name = "Export_Word_SearchResult1";
			// 
			// Export_PDF
			// 
			this.Export_PDF.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.Export_PDF_Chapter1,
				this.Export_PDF_Commentary1,
				this.Export_PDF_Reference1,
				this.Export_PDF_SearchResult1});
			this.Export_PDF.Key = "Export_PDF";
			this.Export_PDF.Name = "Export_PDF";
			this.Export_PDF.Text = "PDF";
			this.Export_PDF.ToolTipText = "Export PDF";
			// 
			// Export_PDF_Chapter1
			// 
			this.Export_PDF_Chapter1.Key = "Export_PDF_Chapter";
			this.Export_PDF_Chapter1.Name = "Export_PDF_Chapter1";
			// 
			// Export_PDF_Commentary1
			// 
			this.Export_PDF_Commentary1.Key = "Export_PDF_Commentary";
			this.Export_PDF_Commentary1.Name = "Export_PDF_Commentary1";
			// 
			// Export_PDF_Reference1
			// 
			this.Export_PDF_Reference1.Key = "Export_PDF_Reference";
			this.Export_PDF_Reference1.Name = "Export_PDF_Reference1";
			// 
			// Export_PDF_SearchResult1
			// 
			this.Export_PDF_SearchResult1.Key = "Export_PDF_SearchResult";
			this.Export_PDF_SearchResult1.Name = "Export_PDF_SearchResult1";
			// 
			// Export_HTML
			// 
			this.Export_HTML.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.Export_HTML_Chapter1,
				this.Export_HTML_Commentary1,
				this.Export_HTML_Reference1,
				this.Export_HTML_SearchResult1});
			this.Export_HTML.Key = "Export_HTML";
			this.Export_HTML.Name = "Export_HTML";
			this.Export_HTML.Text = "HTML";
			this.Export_HTML.ToolTipText = "Export HTML";
			// 
			// Export_HTML_Chapter1
			// 
			this.Export_HTML_Chapter1.Key = "Export_HTML_Chapter";
			this.Export_HTML_Chapter1.Name = "Export_HTML_Chapter1";
			// 
			// Export_HTML_Commentary1
			// 
			this.Export_HTML_Commentary1.Key = "Export_HTML_Commentary";
			this.Export_HTML_Commentary1.Name = "Export_HTML_Commentary1";
			// 
			// Export_HTML_Reference1
			// 
			this.Export_HTML_Reference1.Key = "Export_HTML_Reference";
			this.Export_HTML_Reference1.Name = "Export_HTML_Reference1";
			// 
			// Export_HTML_SearchResult1
			// 
			this.Export_HTML_SearchResult1.Key = "Export_HTML_SearchResult";
			this.Export_HTML_SearchResult1.Name = "Export_HTML_SearchResult1";
			// 
			// Export_Word_Chapter
			// 
			this.Export_Word_Chapter.Image = ((System.Drawing.Image)(resources.GetObject("Export_Word_Chapter.Image")));
			this.Export_Word_Chapter.Key = "Export_Word_Chapter";
			this.Export_Word_Chapter.Name = "Export_Word_Chapter";
			this.Export_Word_Chapter.Text = "Chapter";
			this.Export_Word_Chapter.ToolTipText = "Export Chapter to Microsoft Word";
			// 
			// Export_Word_Commentary
			// 
			this.Export_Word_Commentary.Image = ((System.Drawing.Image)(resources.GetObject("Export_Word_Commentary.Image")));
			this.Export_Word_Commentary.Key = "Export_Word_Commentary";
			this.Export_Word_Commentary.Name = "Export_Word_Commentary";
			this.Export_Word_Commentary.Text = "Commentary";
			this.Export_Word_Commentary.ToolTipText = "Export Commentary to Microsoft Word";
			// 
			// Export_Word_Reference
			// 
			this.Export_Word_Reference.Image = ((System.Drawing.Image)(resources.GetObject("Export_Word_Reference.Image")));
			this.Export_Word_Reference.Key = "Export_Word_Reference";
			this.Export_Word_Reference.Name = "Export_Word_Reference";
			this.Export_Word_Reference.Text = "Reference";
			this.Export_Word_Reference.ToolTipText = "Export Reference to Microsoft Word";
			// 
			// Export_Word_SearchResult
			// 
			this.Export_Word_SearchResult.Image = ((System.Drawing.Image)(resources.GetObject("Export_Word_SearchResult.Image")));
			this.Export_Word_SearchResult.Key = "Export_Word_SearchResult";
			this.Export_Word_SearchResult.Name = "Export_Word_SearchResult";
			this.Export_Word_SearchResult.Text = "Search Result";
			// 
			// Export_PDF_Chapter
			// 
			this.Export_PDF_Chapter.Image = ((System.Drawing.Image)(resources.GetObject("Export_PDF_Chapter.Image")));
			this.Export_PDF_Chapter.Key = "Export_PDF_Chapter";
			this.Export_PDF_Chapter.Name = "Export_PDF_Chapter";
			this.Export_PDF_Chapter.Text = "Chapter";
			this.Export_PDF_Chapter.ToolTipText = "Export Chapter to PDF";
			// 
			// Export_PDF_Commentary
			// 
			this.Export_PDF_Commentary.Image = ((System.Drawing.Image)(resources.GetObject("Export_PDF_Commentary.Image")));
			this.Export_PDF_Commentary.Key = "Export_PDF_Commentary";
			this.Export_PDF_Commentary.Name = "Export_PDF_Commentary";
			this.Export_PDF_Commentary.Text = "Commentary";
			this.Export_PDF_Commentary.ToolTipText = "Export Commentary to PDF";
			// 
			// Export_PDF_Reference
			// 
			this.Export_PDF_Reference.Image = ((System.Drawing.Image)(resources.GetObject("Export_PDF_Reference.Image")));
			this.Export_PDF_Reference.Key = "Export_PDF_Reference";
			this.Export_PDF_Reference.Name = "Export_PDF_Reference";
			this.Export_PDF_Reference.Text = "Reference";
			this.Export_PDF_Reference.ToolTipText = "Export Reference to PDF";
			// 
			// Export_PDF_SearchResult
			// 
			this.Export_PDF_SearchResult.Image = ((System.Drawing.Image)(resources.GetObject("Export_PDF_SearchResult.Image")));
			this.Export_PDF_SearchResult.Key = "Export_PDF_SearchResult";
			this.Export_PDF_SearchResult.Name = "Export_PDF_SearchResult";
			this.Export_PDF_SearchResult.Text = "Search Result";
			// 
			// Export_HTML_Chapter
			// 
			this.Export_HTML_Chapter.Image = ((System.Drawing.Image)(resources.GetObject("Export_HTML_Chapter.Image")));
			this.Export_HTML_Chapter.Key = "Export_HTML_Chapter";
			this.Export_HTML_Chapter.Name = "Export_HTML_Chapter";
			this.Export_HTML_Chapter.Text = "Chapter";
			this.Export_HTML_Chapter.ToolTipText = "Export Chapter to HTML";
			// 
			// Export_HTML_Commentary
			// 
			this.Export_HTML_Commentary.Image = ((System.Drawing.Image)(resources.GetObject("Export_HTML_Commentary.Image")));
			this.Export_HTML_Commentary.Key = "Export_HTML_Commentary";
			this.Export_HTML_Commentary.Name = "Export_HTML_Commentary";
			this.Export_HTML_Commentary.Text = "Commentary";
			this.Export_HTML_Commentary.ToolTipText = "Export Commentary to HTML";
			// 
			// Export_HTML_Reference
			// 
			this.Export_HTML_Reference.Image = ((System.Drawing.Image)(resources.GetObject("Export_HTML_Reference.Image")));
			this.Export_HTML_Reference.Key = "Export_HTML_Reference";
			this.Export_HTML_Reference.Name = "Export_HTML_Reference";
			this.Export_HTML_Reference.Text = "Reference";
			this.Export_HTML_Reference.ToolTipText = "Export Reference to HTML";
			// 
			// Export_HTML_SearchResult
			// 
			this.Export_HTML_SearchResult.Image = ((System.Drawing.Image)(resources.GetObject("Export_HTML_SearchResult.Image")));
			this.Export_HTML_SearchResult.Key = "Export_HTML_SearchResult";
			this.Export_HTML_SearchResult.Name = "Export_HTML_SearchResult";
			this.Export_HTML_SearchResult.Text = "Search Result";
			// 
			// DailyReading
			// 
			this.DailyReading.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.DailyReading_Morning1,
				this.DailyReading_Evening1,
				this.DailyReading_Calendar1});
			this.DailyReading.Key = "DailyReading";
			this.DailyReading.Name = "DailyReading";
			this.DailyReading.Text = "Daily &Reading";
			// 
			// DailyReading_Morning1
			// 
			this.DailyReading_Morning1.Image = ((System.Drawing.Image)(resources.GetObject("DailyReading_Morning1.Image")));
			this.DailyReading_Morning1.Key = "DailyReading_Morning";
			this.DailyReading_Morning1.Name = "DailyReading_Morning1";
			// 
			// DailyReading_Evening1
			// 
			this.DailyReading_Evening1.Image = ((System.Drawing.Image)(resources.GetObject("DailyReading_Evening1.Image")));
			this.DailyReading_Evening1.Key = "DailyReading_Evening";
			this.DailyReading_Evening1.Name = "DailyReading_Evening1";
			// 
			// DailyReading_Calendar1
			// 
			this.DailyReading_Calendar1.Image = ((System.Drawing.Image)(resources.GetObject("DailyReading_Calendar1.Image")));
			this.DailyReading_Calendar1.Key = "DailyReading_Calendar";
			this.DailyReading_Calendar1.Name = "DailyReading_Calendar1";
			// 
			// DailyReading_Morning
			// 
			this.DailyReading_Morning.Key = "DailyReading_Morning";
			this.DailyReading_Morning.Name = "DailyReading_Morning";
			this.DailyReading_Morning.Shortcut = System.Windows.Forms.Shortcut.Alt1;
			this.DailyReading_Morning.Text = "Morning...";
			this.DailyReading_Morning.ToolTipText = "Daily Bible Reading: Morning";
			// 
			// DailyReading_Evening
			// 
			this.DailyReading_Evening.Key = "DailyReading_Evening";
			this.DailyReading_Evening.Name = "DailyReading_Evening";
			this.DailyReading_Evening.Shortcut = System.Windows.Forms.Shortcut.Alt2;
			this.DailyReading_Evening.Text = "Evening...";
			this.DailyReading_Evening.ToolTipText = "Daily Bible Reading: Evening";
			// 
			// DailyReading_Calendar
			// 
			this.DailyReading_Calendar.Key = "DailyReading_Calendar";
			this.DailyReading_Calendar.Name = "DailyReading_Calendar";
			this.DailyReading_Calendar.Shortcut = System.Windows.Forms.Shortcut.Alt3;
			this.DailyReading_Calendar.Text = "Calendar...";
			this.DailyReading_Calendar.ToolTipText = "Daily Bible Reading: Calendar";
			// 
			// AddBooks
			// 
			this.AddBooks.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.AddBooks_AddBibles1,
				this.AddBooks_NIV1,
				this.AddBooks_Maps1,
				this.AddBooks_FreeCD1});
			this.AddBooks.Key = "AddBooks";
			this.AddBooks.Name = "AddBooks";
			this.AddBooks.Text = "&Add Books/Maps";
			// 
			// AddBooks_AddBibles1
			// 
			this.AddBooks_AddBibles1.Image = ((System.Drawing.Image)(resources.GetObject("AddBooks_AddBibles1.Image")));
			this.AddBooks_AddBibles1.Key = "AddBooks_AddBibles";
			this.AddBooks_AddBibles1.Name = "AddBooks_AddBibles1";
			this.AddBooks_AddBibles1.Text = "Add Bibles and Tools from the CD";
			// 
			// AddBooks_NIV1
			// 
			this.AddBooks_NIV1.Key = "AddBooks_NIV";
			this.AddBooks_NIV1.Name = "AddBooks_NIV1";
			// 
			// AddBooks_Maps1
			// 
			this.AddBooks_Maps1.Icon = ((System.Drawing.Icon)(resources.GetObject("AddBooks_Maps1.Icon")));
			this.AddBooks_Maps1.Key = "AddBooks_Maps";
			this.AddBooks_Maps1.Name = "AddBooks_Maps1";
			// 
			// AddBooks_FreeCD1
			// 
			this.AddBooks_FreeCD1.Key = "AddBooks_FreeCD";
			this.AddBooks_FreeCD1.Name = "AddBooks_FreeCD1";
			// 
			// AddBooks_AddBibles
			// 
			this.AddBooks_AddBibles.Key = "AddBooks_AddBibles";
			this.AddBooks_AddBibles.Name = "AddBooks_AddBibles";
			this.AddBooks_AddBibles.Text = "Add Bibles";
			this.AddBooks_AddBibles.ToolTipText = "Add Bibles";
			// 
			// AddBooks_NIV
			// 
			this.AddBooks_NIV.Image = ((System.Drawing.Image)(resources.GetObject("AddBooks_NIV.Image")));
			this.AddBooks_NIV.Key = "AddBooks_NIV";
			this.AddBooks_NIV.Name = "AddBooks_NIV";
			this.AddBooks_NIV.Text = "Add NIV, NASB etc...";
			// 
			// AddBooks_Maps
			// 
			this.AddBooks_Maps.Key = "AddBooks_Maps";
			this.AddBooks_Maps.Name = "AddBooks_Maps";
			this.AddBooks_Maps.Text = "Add Maps from CD";
			this.AddBooks_Maps.ToolTipText = "Add Maps from CD";
			// 
			// AddBooks_FreeCD
			// 
			this.AddBooks_FreeCD.Image = ((System.Drawing.Image)(resources.GetObject("AddBooks_FreeCD.Image")));
			this.AddBooks_FreeCD.Key = "AddBooks_FreeCD";
			this.AddBooks_FreeCD.Name = "AddBooks_FreeCD";
			this.AddBooks_FreeCD.Text = "Get the Free BiblePro CD";
			this.AddBooks_FreeCD.ToolTipText = "Get the Free BiblePro CD";
			// 
			// Help
			// 
			this.Help.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.Help_About1,
				this.Help_WebVersion1,
				this.Help_Report1,
				this.Help_ScreenJPG1,
				this.Help_WebSite1,
				this.Help_CheckUpdates1,
				this.Help_WhatOnCD1,
				this.Help_GetCD1,
				this.Help_Copyright1,
				this.Separator3,
				this.Help_Videos1});
			this.Help.Key = "Help";
			this.Help.Name = "Help";
			this.Help.Text = "&Help";
			// 
			// Help_About1
			// 
			this.Help_About1.Image = ((System.Drawing.Image)(resources.GetObject("Help_About1.Image")));
			this.Help_About1.Key = "Help_About";
			this.Help_About1.Name = "Help_About1";
			this.Help_About1.Shortcut = System.Windows.Forms.Shortcut.AltF1;
			// 
			// Help_WebVersion1
			// 
			this.Help_WebVersion1.Image = ((System.Drawing.Image)(resources.GetObject("Help_WebVersion1.Image")));
			this.Help_WebVersion1.Key = "Help_WebVersion";
			this.Help_WebVersion1.Name = "Help_WebVersion1";
			// 
			// Help_Report1
			// 
			this.Help_Report1.Image = ((System.Drawing.Image)(resources.GetObject("Help_Report1.Image")));
			this.Help_Report1.Key = "Help_Report";
			this.Help_Report1.Name = "Help_Report1";
			// 
			// Help_ScreenJPG1
			// 
			this.Help_ScreenJPG1.Image = ((System.Drawing.Image)(resources.GetObject("Help_ScreenJPG1.Image")));
			this.Help_ScreenJPG1.Key = "Help_ScreenJPG";
			this.Help_ScreenJPG1.Name = "Help_ScreenJPG1";
			// 
			// Help_WebSite1
			// 
			this.Help_WebSite1.Image = ((System.Drawing.Image)(resources.GetObject("Help_WebSite1.Image")));
			this.Help_WebSite1.Key = "Help_WebSite";
			this.Help_WebSite1.Name = "Help_WebSite1";
			// 
			// Help_CheckUpdates1
			// 
			this.Help_CheckUpdates1.Image = ((System.Drawing.Image)(resources.GetObject("Help_CheckUpdates1.Image")));
			this.Help_CheckUpdates1.Key = "Help_CheckUpdates";
			this.Help_CheckUpdates1.Name = "Help_CheckUpdates1";
			// 
			// Help_WhatOnCD1
			// 
			this.Help_WhatOnCD1.Image = ((System.Drawing.Image)(resources.GetObject("Help_WhatOnCD1.Image")));
			this.Help_WhatOnCD1.Key = "Help_WhatOnCD";
			this.Help_WhatOnCD1.Name = "Help_WhatOnCD1";
			// 
			// Help_GetCD1
			// 
			this.Help_GetCD1.Icon = ((System.Drawing.Icon)(resources.GetObject("Help_GetCD1.Icon")));
			this.Help_GetCD1.Key = "Help_GetCD";
			this.Help_GetCD1.Name = "Help_GetCD1";
			// 
			// Help_Copyright1
			// 
			this.Help_Copyright1.Key = "Help_Copyright";
			this.Help_Copyright1.Name = "Help_Copyright1";
			this.Help_Copyright1.Visible = Janus.Windows.UI.InheritableBoolean.False;
			// 
			// Separator3
			// 
			this.Separator3.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator3.Key = "Separator";
			this.Separator3.Name = "Separator3";
			// 
			// Help_Videos1
			// 
			this.Help_Videos1.Image = ((System.Drawing.Image)(resources.GetObject("Help_Videos1.Image")));
			this.Help_Videos1.Key = "Help_Videos";
			this.Help_Videos1.Name = "Help_Videos1";
			this.Help_Videos1.Shortcut = System.Windows.Forms.Shortcut.F1;
			// 
			// Help_About
			// 
			this.Help_About.Key = "Help_About";
			this.Help_About.Name = "Help_About";
			this.Help_About.Text = "About";
			this.Help_About.ToolTipText = "About";
			// 
			// Help_Report
			// 
			this.Help_Report.Key = "Help_Report";
			this.Help_Report.Name = "Help_Report";
			this.Help_Report.Text = "Report Error";
			this.Help_Report.ToolTipText = "Report Error";
			// 
			// Help_ScreenJPG
			// 
			this.Help_ScreenJPG.Image = ((System.Drawing.Image)(resources.GetObject("Help_ScreenJPG.Image")));
			this.Help_ScreenJPG.Key = "Help_ScreenJPG";
			this.Help_ScreenJPG.Name = "Help_ScreenJPG";
			this.Help_ScreenJPG.Text = "Take Picture of Screen for Emailing";
			// 
			// Help_WebSite
			// 
			this.Help_WebSite.Key = "Help_WebSite";
			this.Help_WebSite.Name = "Help_WebSite";
			this.Help_WebSite.Text = "Our Website";
			this.Help_WebSite.ToolTipText = "Our Website";
			// 
			// Help_CheckUpdates
			// 
			this.Help_CheckUpdates.Key = "Help_CheckUpdates";
			this.Help_CheckUpdates.Name = "Help_CheckUpdates";
			this.Help_CheckUpdates.Text = "Check for New Version Updates";
			this.Help_CheckUpdates.ToolTipText = "Check for New Version Updates";
			// 
			// Help_WhatOnCD
			// 
			this.Help_WhatOnCD.Key = "Help_WhatOnCD";
			this.Help_WhatOnCD.Name = "Help_WhatOnCD";
			this.Help_WhatOnCD.Text = "What's on the Free CD?";
			this.Help_WhatOnCD.ToolTipText = "What's on the Free CD?";
			// 
			// Help_GetCD
			// 
			this.Help_GetCD.Key = "Help_GetCD";
			this.Help_GetCD.Name = "Help_GetCD";
			this.Help_GetCD.Text = "Get the Free CD!";
			this.Help_GetCD.ToolTipText = "Get the Free CD!";
			// 
			// Help_Copyright
			// 
			this.Help_Copyright.Key = "Help_Copyright";
			this.Help_Copyright.Name = "Help_Copyright";
			this.Help_Copyright.Text = "&Copyright";
			this.Help_Copyright.ToolTipText = "Copyright";
			// 
			// Help_Videos
			// 
			this.Help_Videos.Image = ((System.Drawing.Image)(resources.GetObject("Help_Videos.Image")));
			this.Help_Videos.Key = "Help_Videos";
			this.Help_Videos.Name = "Help_Videos";
			this.Help_Videos.Text = "Help Videos";
			this.Help_Videos.ToolTipText = "Help Videos";
			// 
			// Highlight
			// 
			this.Highlight.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.Highlight0Color1,
				this.Highlight1Color1,
				this.Highlight2Color1,
				this.Highlight3Color1,
				this.Highlight4Color1,
				this.Highlight5Color1,
				this.Highlight6Color1,
				this.Highlight7Color1,
				this.Highlight8Color1,
				this.Highlight9Color1});
			this.Highlight.ImageIndex = 0;
			this.Highlight.Key = "Highlight";
			this.Highlight.Name = "Highlight";
			this.Highlight.Text = "Highlight";
			this.Highlight.ToolTipText = "Highlight text in Chapter";
			// 
			// Highlight0Color1
			// 
			this.Highlight0Color1.Key = "Highlight0Color";
			this.Highlight0Color1.Name = "Highlight0Color1";
			// 
			// Highlight1Color1
			// 
			this.Highlight1Color1.Key = "Highlight1Color";
			this.Highlight1Color1.Name = "Highlight1Color1";
			// 
			// Highlight2Color1
			// 
			this.Highlight2Color1.Key = "Highlight2Color";
			this.Highlight2Color1.Name = "Highlight2Color1";
			// 
			// Highlight3Color1
			// 
			this.Highlight3Color1.Key = "Highlight3Color";
			this.Highlight3Color1.Name = "Highlight3Color1";
			// 
			// Highlight4Color1
			// 
			this.Highlight4Color1.Key = "Highlight4Color";
			this.Highlight4Color1.Name = "Highlight4Color1";
			// 
			// Highlight5Color1
			// 
			this.Highlight5Color1.Key = "Highlight5Color";
			this.Highlight5Color1.Name = "Highlight5Color1";
			// 
			// Highlight6Color1
			// 
			this.Highlight6Color1.Key = "Highlight6Color";
			this.Highlight6Color1.Name = "Highlight6Color1";
			// 
			// Highlight7Color1
			// 
			this.Highlight7Color1.Key = "Highlight7Color";
			this.Highlight7Color1.Name = "Highlight7Color1";
			// 
			// Highlight8Color1
			// 
			this.Highlight8Color1.Key = "Highlight8Color";
			this.Highlight8Color1.Name = "Highlight8Color1";
			// 
			// Highlight9Color1
			// 
			this.Highlight9Color1.Key = "Highlight9Color";
			this.Highlight9Color1.Name = "Highlight9Color1";
			// 
			// IncreaseFont
			// 
			this.IncreaseFont.Image = ((System.Drawing.Image)(resources.GetObject("IncreaseFont.Image")));
			this.IncreaseFont.Key = "IncreaseFont";
			this.IncreaseFont.Name = "IncreaseFont";
			this.IncreaseFont.Text = "Increase Font Size";
			this.IncreaseFont.ToolTipText = "Increase Font Size";
			// 
			// DecreaseFont
			// 
			this.DecreaseFont.Image = ((System.Drawing.Image)(resources.GetObject("DecreaseFont.Image")));
			this.DecreaseFont.Key = "DecreaseFont";
			this.DecreaseFont.Name = "DecreaseFont";
			this.DecreaseFont.Text = "Decrease Font Size";
			this.DecreaseFont.ToolTipText = "Decrease Font Size";
			// 
			// HighlightClear
			// 
			this.HighlightClear.Image = ((System.Drawing.Image)(resources.GetObject("HighlightClear.Image")));
			this.HighlightClear.Key = "HighlightClear";
			this.HighlightClear.Name = "HighlightClear";
			this.HighlightClear.Text = "Clear Highlights from Chapter";
			this.HighlightClear.ToolTipText = "Clear Highlights from Chapter";
			// 
			// GO_Book
			// 
			this.GO_Book.CommandType = Janus.Windows.UI.CommandBars.CommandType.ComboBoxCommand;
			this.GO_Book.IsEditableControl = Janus.Windows.UI.InheritableBoolean.True;
			this.GO_Book.Key = "GO_Book";
			this.GO_Book.Name = "GO_Book";
			this.GO_Book.Text = "Book";
			// 
			// GO_Chapter
			// 
			this.GO_Chapter.CommandType = Janus.Windows.UI.CommandBars.CommandType.TextBoxCommand;
			this.GO_Chapter.ControlValue = "";
			this.GO_Chapter.IsEditableControl = Janus.Windows.UI.InheritableBoolean.True;
			this.GO_Chapter.Key = "GO_Chapter";
			this.GO_Chapter.Name = "GO_Chapter";
			this.GO_Chapter.Text = "Chapter";
			// 
			// GO_Verse
			// 
			this.GO_Verse.CommandType = Janus.Windows.UI.CommandBars.CommandType.TextBoxCommand;
			this.GO_Verse.ControlValue = "";
			this.GO_Verse.IsEditableControl = Janus.Windows.UI.InheritableBoolean.True;
			this.GO_Verse.Key = "GO_Verse";
			this.GO_Verse.Name = "GO_Verse";
			this.GO_Verse.Text = "Verse";
			// 
			// GO_GO
			// 
			this.GO_GO.Key = "GO_GO";
			this.GO_GO.Name = "GO_GO";
			this.GO_GO.Text = "Go";
			// 
			// HELP_DONATE
			// 
			this.HELP_DONATE.Image = ((System.Drawing.Image)(resources.GetObject("HELP_DONATE.Image")));
			this.HELP_DONATE.Key = "HELP_DONATE";
			this.HELP_DONATE.Name = "HELP_DONATE";
			this.HELP_DONATE.Text = "Donate";
			// 
			// Tools_Compare_From
			// 
			this.Tools_Compare_From.CommandType = Janus.Windows.UI.CommandBars.CommandType.ComboBoxCommand;
			this.Tools_Compare_From.IsEditableControl = Janus.Windows.UI.InheritableBoolean.True;
			this.Tools_Compare_From.Key = "Tools_Compare_From";
			this.Tools_Compare_From.Name = "Tools_Compare_From";
			// 
			// Tools_Compare_To
			// 
			this.Tools_Compare_To.CommandType = Janus.Windows.UI.CommandBars.CommandType.ComboBoxCommand;
			this.Tools_Compare_To.IsEditableControl = Janus.Windows.UI.InheritableBoolean.True;
			this.Tools_Compare_To.Key = "Tools_Compare_To";
			this.Tools_Compare_To.Name = "Tools_Compare_To";
			// 
			// Highlight0Color
			// 
			this.Highlight0Color.Image = ((System.Drawing.Image)(resources.GetObject("Highlight0Color.Image")));
			this.Highlight0Color.Key = "Highlight0Color";
			this.Highlight0Color.Name = "Highlight0Color";
			// 
			// Highlight1Color
			// 
			this.Highlight1Color.Image = ((System.Drawing.Image)(resources.GetObject("Highlight1Color.Image")));
			this.Highlight1Color.Key = "Highlight1Color";
			this.Highlight1Color.Name = "Highlight1Color";
			// 
			// Highlight2Color
			// 
			this.Highlight2Color.Image = ((System.Drawing.Image)(resources.GetObject("Highlight2Color.Image")));
			this.Highlight2Color.Key = "Highlight2Color";
			this.Highlight2Color.Name = "Highlight2Color";
			// 
			// Highlight3Color
			// 
			this.Highlight3Color.Image = ((System.Drawing.Image)(resources.GetObject("Highlight3Color.Image")));
			this.Highlight3Color.Key = "Highlight3Color";
			this.Highlight3Color.Name = "Highlight3Color";
			// 
			// Highlight4Color
			// 
			this.Highlight4Color.Image = ((System.Drawing.Image)(resources.GetObject("Highlight4Color.Image")));
			this.Highlight4Color.Key = "Highlight4Color";
			this.Highlight4Color.Name = "Highlight4Color";
			// 
			// Highlight5Color
			// 
			this.Highlight5Color.Image = ((System.Drawing.Image)(resources.GetObject("Highlight5Color.Image")));
			this.Highlight5Color.Key = "Highlight5Color";
			this.Highlight5Color.Name = "Highlight5Color";
			// 
			// Highlight6Color
			// 
			this.Highlight6Color.Image = ((System.Drawing.Image)(resources.GetObject("Highlight6Color.Image")));
			this.Highlight6Color.Key = "Highlight6Color";
			this.Highlight6Color.Name = "Highlight6Color";
			// 
			// Highlight7Color
			// 
			this.Highlight7Color.Image = ((System.Drawing.Image)(resources.GetObject("Highlight7Color.Image")));
			this.Highlight7Color.Key = "Highlight7Color";
			this.Highlight7Color.Name = "Highlight7Color";
			// 
			// Highlight8Color
			// 
			this.Highlight8Color.Image = ((System.Drawing.Image)(resources.GetObject("Highlight8Color.Image")));
			this.Highlight8Color.Key = "Highlight8Color";
			this.Highlight8Color.Name = "Highlight8Color";
			// 
			// Highlight9Color
			// 
			this.Highlight9Color.Image = ((System.Drawing.Image)(resources.GetObject("Highlight9Color.Image")));
			this.Highlight9Color.Key = "Highlight9Color";
			this.Highlight9Color.Name = "Highlight9Color";
			// 
			// HighlighOnContextMenu
			// 
			this.HighlighOnContextMenu.ImageIndex = 0;
		}
	}
}
