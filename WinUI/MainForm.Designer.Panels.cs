/*
 * Sets up the search panel's command bar and context menu, and registers docking panels with the
 * panel manager by Guid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Principal;
using System.Data;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Tar;
namespace WinUI
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Layout entries between BeginPanelInfo and EndPanelInfo refer to panels by these Guids,
        /// so they must match.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
            //
            // RightRebar50
            //
            this.RightRebar50.Name = "RightRebar50";
            this.RightRebar50.TabIndex = 0;
            //
            // TopRebar47
            //
            this.TopRebar47.CommandManager = this.cmCom;
            this.TopRebar47.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar47.Location = new System.Drawing.Point(0, 0);
            this.TopRebar47.Name = "TopRebar47";
            this.TopRebar47.TabIndex = 0;
            //
            // LeftRebar47
            //
            this.LeftRebar47.CommandManager = this.cmCom;
            this.LeftRebar47.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar47.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar47.Name = "LeftRebar47";
            this.LeftRebar47.TabIndex = 0;
            //
            // RightRebar47
            //
            this.RightRebar47.CommandManager = this.cmCom;
            this.RightRebar47.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar47.Location = new System.Drawing.Point(0, 0);
            this.RightRebar47.Name = "RightRebar47";
            this.RightRebar47.TabIndex = 0;
            //
            // TopRebar44
            //
            this.TopRebar44.CommandManager = this.cmCom;
            this.TopRebar44.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar44.Location = new System.Drawing.Point(0, 0);
            this.TopRebar44.Name = "TopRebar44";
            this.TopRebar44.TabIndex = 0;
            //
            // LeftRebar44
            //
            this.LeftRebar44.CommandManager = this.cmCom;
            this.LeftRebar44.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar44.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar44.Name = "LeftRebar44";
            this.LeftRebar44.TabIndex = 0;
            //
            // RightRebar44
            //
            this.RightRebar44.CommandManager = this.cmCom;
            this.RightRebar44.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar44.Location = new System.Drawing.Point(0, 0);
            this.RightRebar44.Name = "RightRebar44";
            this.RightRebar44.TabIndex = 0;
            //
            // TopRebar41
            //
            this.TopRebar41.CommandManager = this.cmCom;
            this.TopRebar41.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar41.Location = new System.Drawing.Point(0, 0);
            this.TopRebar41.Name = "TopRebar41";
            this.TopRebar41.TabIndex = 0;
            //
            // LeftRebar41
            //
            this.LeftRebar41.CommandManager = this.cmCom;
            this.LeftRebar41.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar41.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar41.Name = "LeftRebar41";
            this.LeftRebar41.TabIndex = 0;
            //
            // RightRebar41
            //
            this.RightRebar41.CommandManager = this.cmCom;
            this.RightRebar41.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar41.Location = new System.Drawing.Point(0, 0);
            this.RightRebar41.Name = "RightRebar41";
            this.RightRebar41.TabIndex = 0;
            //
            // TopRebar38
            //
            this.TopRebar38.CommandManager = this.cmCom;
            this.TopRebar38.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar38.Location = new System.Drawing.Point(0, 0);
            this.TopRebar38.Name = "TopRebar38";
            this.TopRebar38.TabIndex = 0;
            //
            // LeftRebar38
            //
            this.LeftRebar38.CommandManager = this.cmCom;
            this.LeftRebar38.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar38.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar38.Name = "LeftRebar38";
            this.LeftRebar38.TabIndex = 0;
            //
            // RightRebar38
            //
            this.RightRebar38.CommandManager = this.cmCom;
            this.RightRebar38.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar38.Location = new System.Drawing.Point(0, 0);
            this.RightRebar38.Name = "RightRebar38";
            this.RightRebar38.TabIndex = 0;
            //
            // TopRebar35
            //
            this.TopRebar35.CommandManager = this.cmCom;
            this.TopRebar35.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar35.Location = new System.Drawing.Point(0, 0);
            this.TopRebar35.Name = "TopRebar35";
            this.TopRebar35.TabIndex = 0;
            //
            // LeftRebar35
            //
            this.LeftRebar35.CommandManager = this.cmCom;
            this.LeftRebar35.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar35.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar35.Name = "LeftRebar35";
            this.LeftRebar35.TabIndex = 0;
            //
            // RightRebar35
            //
            this.RightRebar35.CommandManager = this.cmCom;
            this.RightRebar35.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar35.Location = new System.Drawing.Point(0, 0);
            this.RightRebar35.Name = "RightRebar35";
            this.RightRebar35.TabIndex = 0;
            //
            // TopRebar32
            //
            this.TopRebar32.CommandManager = this.cmCom;
            this.TopRebar32.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar32.Location = new System.Drawing.Point(0, 0);
            this.TopRebar32.Name = "TopRebar32";
            this.TopRebar32.TabIndex = 0;
            //
            // LeftRebar32
            //
            this.LeftRebar32.CommandManager = this.cmCom;
            this.LeftRebar32.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar32.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar32.Name = "LeftRebar32";
            this.LeftRebar32.TabIndex = 0;
            //
            // RightRebar32
            //
            this.RightRebar32.CommandManager = this.cmCom;
            this.RightRebar32.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar32.Location = new System.Drawing.Point(0, 0);
            this.RightRebar32.Name = "RightRebar32";
            this.RightRebar32.TabIndex = 0;
            //
            // TopRebar29
            //
            this.TopRebar29.CommandManager = this.cmCom;
            this.TopRebar29.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar29.Location = new System.Drawing.Point(0, 0);
            this.TopRebar29.Name = "TopRebar29";
            this.TopRebar29.TabIndex = 0;
            //
            // LeftRebar29
            //
            this.LeftRebar29.CommandManager = this.cmCom;
            this.LeftRebar29.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar29.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar29.Name = "LeftRebar29";
            this.LeftRebar29.TabIndex = 0;
            //
            // RightRebar29
            //
            this.RightRebar29.CommandManager = this.cmCom;
            this.RightRebar29.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar29.Location = new System.Drawing.Point(0, 0);
            this.RightRebar29.Name = "RightRebar29";
            this.RightRebar29.TabIndex = 0;
            //
            // TopRebar26
            //
            this.TopRebar26.CommandManager = this.cmCom;
            this.TopRebar26.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar26.Location = new System.Drawing.Point(0, 0);
            this.TopRebar26.Name = "TopRebar26";
            this.TopRebar26.TabIndex = 0;
            //
            // LeftRebar26
            //
            this.LeftRebar26.CommandManager = this.cmCom;
            this.LeftRebar26.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar26.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar26.Name = "LeftRebar26";
            this.LeftRebar26.TabIndex = 0;
            //
            // RightRebar26
            //
            this.RightRebar26.CommandManager = this.cmCom;
            this.RightRebar26.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar26.Location = new System.Drawing.Point(0, 0);
            this.RightRebar26.Name = "RightRebar26";
            this.RightRebar26.TabIndex = 0;
            //
            // TopRebar23
            //
            this.TopRebar23.CommandManager = this.cmCom;
            this.TopRebar23.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar23.Location = new System.Drawing.Point(0, 0);
            this.TopRebar23.Name = "TopRebar23";
            this.TopRebar23.TabIndex = 0;
            //
            // LeftRebar23
            //
            this.LeftRebar23.CommandManager = this.cmCom;
            this.LeftRebar23.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar23.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar23.Name = "LeftRebar23";
            this.LeftRebar23.TabIndex = 0;
            //
            // RightRebar23
            //
            this.RightRebar23.CommandManager = this.cmCom;
            this.RightRebar23.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar23.Location = new System.Drawing.Point(0, 0);
            this.RightRebar23.Name = "RightRebar23";
            this.RightRebar23.TabIndex = 0;
            //
            // TopRebar20
            //
            this.TopRebar20.CommandManager = this.cmCom;
            this.TopRebar20.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar20.Location = new System.Drawing.Point(0, 0);
            this.TopRebar20.Name = "TopRebar20";
            this.TopRebar20.TabIndex = 0;
            //
            // LeftRebar20
            //
            this.LeftRebar20.CommandManager = this.cmCom;
            this.LeftRebar20.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar20.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar20.Name = "LeftRebar20";
            this.LeftRebar20.TabIndex = 0;
            //
            // RightRebar20
            //
            this.RightRebar20.CommandManager = this.cmCom;
            this.RightRebar20.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar20.Location = new System.Drawing.Point(0, 0);
            this.RightRebar20.Name = "RightRebar20";
            this.RightRebar20.TabIndex = 0;
            //
            // TopRebar17
            //
            this.TopRebar17.CommandManager = this.cmCom;
            this.TopRebar17.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar17.Location = new System.Drawing.Point(0, 0);
            this.TopRebar17.Name = "TopRebar17";
            this.TopRebar17.TabIndex = 0;
            //
            // LeftRebar17
            //
            this.LeftRebar17.CommandManager = this.cmCom;
            this.LeftRebar17.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar17.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar17.Name = "LeftRebar17";
            this.LeftRebar17.TabIndex = 0;
            //
            // RightRebar17
            //
            this.RightRebar17.CommandManager = this.cmCom;
            this.RightRebar17.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar17.Location = new System.Drawing.Point(0, 0);
            this.RightRebar17.Name = "RightRebar17";
            this.RightRebar17.TabIndex = 0;
            //
            // TopRebar14
            //
            this.TopRebar14.CommandManager = this.cmCom;
            this.TopRebar14.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar14.Location = new System.Drawing.Point(0, 0);
            this.TopRebar14.Name = "TopRebar14";
            this.TopRebar14.TabIndex = 0;
            //
            // LeftRebar14
            //
            this.LeftRebar14.CommandManager = this.cmCom;
            this.LeftRebar14.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar14.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar14.Name = "LeftRebar14";
            this.LeftRebar14.TabIndex = 0;
            //
            // RightRebar14
            //
            this.RightRebar14.CommandManager = this.cmCom;
            this.RightRebar14.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar14.Location = new System.Drawing.Point(0, 0);
            this.RightRebar14.Name = "RightRebar14";
            this.RightRebar14.TabIndex = 0;
            //
            // TopRebar11
            //
            this.TopRebar11.CommandManager = this.cmCom;
            this.TopRebar11.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar11.Location = new System.Drawing.Point(0, 0);
            this.TopRebar11.Name = "TopRebar11";
            this.TopRebar11.TabIndex = 0;
            //
            // LeftRebar11
            //
            this.LeftRebar11.CommandManager = this.cmCom;
            this.LeftRebar11.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar11.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar11.Name = "LeftRebar11";
            this.LeftRebar11.TabIndex = 0;
            //
            // RightRebar11
            //
            this.RightRebar11.CommandManager = this.cmCom;
            this.RightRebar11.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar11.Location = new System.Drawing.Point(0, 0);
            this.RightRebar11.Name = "RightRebar11";
            this.RightRebar11.TabIndex = 0;
            //
            // TopRebar8
            //
            this.TopRebar8.CommandManager = this.cmCom;
            this.TopRebar8.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar8.Location = new System.Drawing.Point(0, 0);
            this.TopRebar8.Name = "TopRebar8";
            this.TopRebar8.TabIndex = 0;
            //
            // LeftRebar8
            //
            this.LeftRebar8.CommandManager = this.cmCom;
            this.LeftRebar8.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar8.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar8.Name = "LeftRebar8";
            this.LeftRebar8.TabIndex = 0;
            //
            // RightRebar8
            //
            this.RightRebar8.CommandManager = this.cmCom;
            this.RightRebar8.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar8.Location = new System.Drawing.Point(0, 0);
            this.RightRebar8.Name = "RightRebar8";
            this.RightRebar8.TabIndex = 0;
            //
            // TopRebar5
            //
            this.TopRebar5.CommandManager = this.cmCom;
            this.TopRebar5.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar5.Location = new System.Drawing.Point(0, 0);
            this.TopRebar5.Name = "TopRebar5";
            this.TopRebar5.TabIndex = 0;
            //
            // LeftRebar5
            //
            this.LeftRebar5.CommandManager = this.cmCom;
            this.LeftRebar5.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar5.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar5.Name = "LeftRebar5";
            this.LeftRebar5.TabIndex = 0;
            //
            // RightRebar5
            //
            this.RightRebar5.CommandManager = this.cmCom;
            this.RightRebar5.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar5.Location = new System.Drawing.Point(0, 0);
            this.RightRebar5.Name = "RightRebar5";
            this.RightRebar5.TabIndex = 0;
            //
            // plSearch
            //
            this.plSearch.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.plSearch.InnerContainer = this.plSearchContainer;
            this.plSearch.Location = new System.Drawing.Point(639, 53);
            this.plSearch.Name = "plSearch";
            this.plSearch.Size = new System.Drawing.Size(270, 202);
            this.plSearch.TabIndex = 4;
            this.plSearch.Text = "Search";
            //
            // plSearchContainer
            //
            this.plSearchContainer.Controls.Add(this.BottomRebar3);
            this.plSearchContainer.Controls.Add(this.TopRebar3);
            this.plSearchContainer.Location = new System.Drawing.Point(5, 23);
            this.plSearchContainer.Name = "plSearchContainer";
            this.plSearchContainer.Size = new System.Drawing.Size(264, 178);
            this.plSearchContainer.TabIndex = 0;
            //
            // BottomRebar3
            //
            this.BottomRebar3.CommandManager = this.cmSearch;
            this.BottomRebar3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar3.Location = new System.Drawing.Point(0, 178);
            this.BottomRebar3.Name = "BottomRebar3";
            this.BottomRebar3.Size = new System.Drawing.Size(264, 0);
            this.BottomRebar3.TabIndex = 3;
            //
            // cmSearch
            //
            this.cmSearch.AlwaysShowFullMenus = true;
            this.cmSearch.BottomRebar = this.BottomRebar3;
            this.cmSearch.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
                        this.cbSearch});
            this.cmSearch.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
                        this.Search_Text,
                        this.Search_Simple,
                        this.Search_Power,
                        this.Search_Print,
                        this.Search_Email,
                        this.Search_Yellow,
                        this.Search_Copy,
                        this.Search_Clear});
            this.cmSearch.ContainerControl = this.plSearchContainer;
            this.cmSearch.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
                        this.ctxSearchMenu});
            this.cmSearch.Id = new System.Guid("b567a19c-f145-4996-9f18-33f562936aa8");
            this.cmSearch.LeftRebar = this.LeftRebar3;
            this.cmSearch.RightRebar = this.RightRebar3;
            this.cmSearch.TopRebar = this.TopRebar3;
            //
            // cbSearch
            //
            this.cbSearch.CommandManager = this.cmSearch;
            this.cbSearch.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
                        this.cboSearch,
                        this.Search_Simple1,
                        this.Search_Power1,
                        this.Search_Clear1,
                        this.Search_Print2});
            this.cbSearch.FloatingLocation = new System.Drawing.Point(574, 238);
            this.cbSearch.FloatingSize = new System.Drawing.Size(218, 22);
            this.cbSearch.Key = "cbSearch";
            this.cbSearch.Location = new System.Drawing.Point(0, 0);
            this.cbSearch.Name = "cbSearch";
            this.cbSearch.RowIndex = 0;
            this.cbSearch.Size = new System.Drawing.Size(264, 26);
            this.cbSearch.TabIndex = 0;
            this.cbSearch.Text = "Search";
            this.cbSearch.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.cbSearch_CommandClick);
            //
            // cboSearch
            //
            this.cboSearch.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
            this.cboSearch.Key = "Search_Text";
            this.cboSearch.Name = "cboSearch";
            this.cboSearch.ToolTipText = "Search Text to Enter";
            //
            // Search_Simple1
            //
            this.Search_Simple1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.Image;
            this.Search_Simple1.Key = "Search_Simple";
            this.Search_Simple1.Name = "Search_Simple1";
            //
            // Search_Power1
            //
            this.Search_Power1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.Image;
            this.Search_Power1.Key = "Search_Power";
            this.Search_Power1.Name = "Search_Power1";
            //
            // Search_Clear1
            //
            this.Search_Clear1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.Image;
            this.Search_Clear1.Key = "Search_Clear";
            this.Search_Clear1.Name = "Search_Clear1";
            //
            // Search_Print2
            //
            this.Search_Print2.Key = "Search_Print";
            this.Search_Print2.Name = "Search_Print2";
            //
            // Search_Text
            //
            this.Search_Text.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.Text;
            this.Search_Text.CommandType = Janus.Windows.UI.CommandBars.CommandType.ComboBoxCommand;
            this.Search_Text.ControlWidth = 125;
            this.Search_Text.IsEditableControl = Janus.Windows.UI.InheritableBoolean.True;
            this.Search_Text.Key = "Search_Text";
            this.Search_Text.Name = "Search_Text";
            this.Search_Text.Text = "Search Text";
            this.Search_Text.ToolTipText = "Enter text to search";
            //
            // Search_Simple
            //
            this.Search_Simple.Image = (System.Drawing.Image)(resources.GetObject("Search_Simple.Image"));
            this.Search_Simple.Key = "Search_Simple";
            this.Search_Simple.Name = "Search_Simple";
            this.Search_Simple.Text = "Simple Search";
            this.Search_Simple.ToolTipText = "Simple Search";
            //
            // Search_Power
            //
            this.Search_Power.Image = (System.Drawing.Image)(resources.GetObject("Search_Power.Image"));
            this.Search_Power.Key = "Search_Power";
            this.Search_Power.Name = "Search_Power";
            this.Search_Power.Text = "Power Search";
            this.Search_Power.ToolTipText = "Power Search";
            //
            // Search_Print
            //
            this.Search_Print.Image = (System.Drawing.Image)(resources.GetObject("Search_Print.Image"));
            this.Search_Print.Key = "Search_Print";
            this.Search_Print.Name = "Search_Print";
            this.Search_Print.Text = "Print";
            this.Search_Print.ToolTipText = "Print";
            //
            // Search_Email
            //
            this.Search_Email.Image = (System.Drawing.Image)(resources.GetObject("Search_Email.Image"));
            this.Search_Email.Key = "Search_Email";
            this.Search_Email.Name = "Search_Email";
            this.Search_Email.Text = "Email";
            this.Search_Email.ToolTipText = "Email";
            //
            // Search_Yellow
            //
            this.Search_Yellow.Image = (System.Drawing.Image)(resources.GetObject("Search_Yellow.Image"));
            this.Search_Yellow.Key = "Search_Yellow";
            this.Search_Yellow.Name = "Search_Yellow";
            this.Search_Yellow.Text = "Turn ON/OFF Yellow Popups";
            this.Search_Yellow.ToolTipText = "Turn ON/OFF Yellow Popups";
            //
            // Search_Copy
            //
            this.Search_Copy.Image = (System.Drawing.Image)(resources.GetObject("Search_Copy.Image"));
            this.Search_Copy.Key = "Search_Copy";
            this.Search_Copy.Name = "Search_Copy";
            this.Search_Copy.Text = "Copy Full Text";
            this.Search_Copy.ToolTipText = "Copy Full Text";
            //
            // Search_Clear
            //
            this.Search_Clear.Image = (System.Drawing.Image)(resources.GetObject("Search_Clear.Image"));
            this.Search_Clear.Key = "Search_Clear";
            this.Search_Clear.Name = "Search_Clear";
            this.Search_Clear.Text = "Clear";
            this.Search_Clear.ToolTipText = "Clear Search History";
            //
            // ctxSearchMenu
            //
            this.ctxSearchMenu.CommandManager = this.cmSearch;
            this.ctxSearchMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
                        this.Search_Copy1,
                        this.Search_Simple2,
                        this.Search_Power2,
                        this.Search_Print1,
                        this.Search_Email1,
                        this.Search_Yellow1});
            this.ctxSearchMenu.Key = "ctxSearchMenu";
            this.ctxSearchMenu.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.cbSearch_CommandClick);
            //
            // Search_Copy1
            //
            this.Search_Copy1.Key = "Search_Copy";
            this.Search_Copy1.Name = "Search_Copy1";
            //
            // Search_Simple2
            //
            this.Search_Simple2.Key = "Search_Simple";
            this.Search_Simple2.Name = "Search_Simple2";
            //
            // Search_Power2
            //
            this.Search_Power2.Key = "Search_Power";
            this.Search_Power2.Name = "Search_Power2";
            //
            // Search_Print1
            //
            this.Search_Print1.Key = "Search_Print";
            this.Search_Print1.Name = "Search_Print1";
            //
            // Search_Email1
            //
            this.Search_Email1.Key = "Search_Email";
            this.Search_Email1.Name = "Search_Email1";
            //
            // Search_Yellow1
            //
            this.Search_Yellow1.Key = "Search_Yellow";
            this.Search_Yellow1.Name = "Search_Yellow1";
            //
            // LeftRebar3
            //
            this.LeftRebar3.CommandManager = this.cmSearch;
            this.LeftRebar3.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar3.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar3.Name = "LeftRebar3";
            this.LeftRebar3.Size = new System.Drawing.Size(0, 178);
            this.LeftRebar3.TabIndex = 1;
            //
            // RightRebar3
            //
            this.RightRebar3.CommandManager = this.cmSearch;
            this.RightRebar3.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar3.Location = new System.Drawing.Point(273, 26);
            this.RightRebar3.Name = "RightRebar3";
            this.RightRebar3.Size = new System.Drawing.Size(0, 152);
            this.RightRebar3.TabIndex = 2;
            //
            // TopRebar3
            //
            this.TopRebar3.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
                        this.cbSearch});
            this.TopRebar3.CommandManager = this.cmSearch;
            this.TopRebar3.Controls.Add(this.cbSearch);
            this.TopRebar3.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar3.Location = new System.Drawing.Point(0, 0);
            this.TopRebar3.Name = "TopRebar3";
            this.TopRebar3.Size = new System.Drawing.Size(264, 26);
            this.TopRebar3.TabIndex = 0;
            //
            // TopRebar75
            //
            this.TopRebar75.CommandManager = this.cmSearch;
            this.TopRebar75.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar75.Location = new System.Drawing.Point(0, 0);
            this.TopRebar75.Name = "TopRebar75";
            this.TopRebar75.TabIndex = 0;
            //
            // LeftRebar75
            //
            this.LeftRebar75.CommandManager = this.cmSearch;
            this.LeftRebar75.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar75.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar75.Name = "LeftRebar75";
            this.LeftRebar75.TabIndex = 0;
            //
            // RightRebar75
            //
            this.RightRebar75.CommandManager = this.cmSearch;
            this.RightRebar75.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar75.Location = new System.Drawing.Point(0, 0);
            this.RightRebar75.Name = "RightRebar75";
            this.RightRebar75.TabIndex = 0;
            //
            // TopRebar72
            //
            this.TopRebar72.CommandManager = this.cmSearch;
            this.TopRebar72.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar72.Location = new System.Drawing.Point(0, 0);
            this.TopRebar72.Name = "TopRebar72";
            this.TopRebar72.TabIndex = 0;
            //
            // LeftRebar72
            //
            this.LeftRebar72.CommandManager = this.cmSearch;
            this.LeftRebar72.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar72.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar72.Name = "LeftRebar72";
            this.LeftRebar72.TabIndex = 0;
            //
            // RightRebar72
            //
            this.RightRebar72.CommandManager = this.cmSearch;
            this.RightRebar72.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar72.Location = new System.Drawing.Point(0, 0);
            this.RightRebar72.Name = "RightRebar72";
            this.RightRebar72.TabIndex = 0;
            //
            // TopRebar69
            //
            this.TopRebar69.CommandManager = this.cmSearch;
            this.TopRebar69.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar69.Location = new System.Drawing.Point(0, 0);
            this.TopRebar69.Name = "TopRebar69";
            this.TopRebar69.TabIndex = 0;
            //
            // LeftRebar69
            //
            this.LeftRebar69.CommandManager = this.cmSearch;
            this.LeftRebar69.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar69.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar69.Name = "LeftRebar69";
            this.LeftRebar69.TabIndex = 0;
            //
            // RightRebar69
            //
            this.RightRebar69.CommandManager = this.cmSearch;
            this.RightRebar69.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar69.Location = new System.Drawing.Point(0, 0);
            this.RightRebar69.Name = "RightRebar69";
            this.RightRebar69.TabIndex = 0;
            //
            // TopRebar66
            //
            this.TopRebar66.CommandManager = this.cmSearch;
            this.TopRebar66.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar66.Location = new System.Drawing.Point(0, 0);
            this.TopRebar66.Name = "TopRebar66";
            this.TopRebar66.TabIndex = 0;
            //
            // LeftRebar66
            //
            this.LeftRebar66.CommandManager = this.cmSearch;
            this.LeftRebar66.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar66.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar66.Name = "LeftRebar66";
            this.LeftRebar66.TabIndex = 0;
            //
            // RightRebar66
            //
            this.RightRebar66.CommandManager = this.cmSearch;
            this.RightRebar66.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar66.Location = new System.Drawing.Point(0, 0);
            this.RightRebar66.Name = "RightRebar66";
            this.RightRebar66.TabIndex = 0;
            //
            // TopRebar63
            //
            this.TopRebar63.CommandManager = this.cmSearch;
            this.TopRebar63.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar63.Location = new System.Drawing.Point(0, 0);
            this.TopRebar63.Name = "TopRebar63";
            this.TopRebar63.TabIndex = 0;
            //
            // LeftRebar63
            //
            this.LeftRebar63.CommandManager = this.cmSearch;
            this.LeftRebar63.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar63.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar63.Name = "LeftRebar63";
            this.LeftRebar63.TabIndex = 0;
            //
            // RightRebar63
            //
            this.RightRebar63.CommandManager = this.cmSearch;
            this.RightRebar63.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar63.Location = new System.Drawing.Point(0, 0);
            this.RightRebar63.Name = "RightRebar63";
            this.RightRebar63.TabIndex = 0;
            //
            // TopRebar60
            //
            this.TopRebar60.CommandManager = this.cmSearch;
            this.TopRebar60.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar60.Location = new System.Drawing.Point(0, 0);
            this.TopRebar60.Name = "TopRebar60";
            this.TopRebar60.TabIndex = 0;
            //
            // LeftRebar60
            //
            this.LeftRebar60.CommandManager = this.cmSearch;
            this.LeftRebar60.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar60.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar60.Name = "LeftRebar60";
            this.LeftRebar60.TabIndex = 0;
            //
            // RightRebar60
            //
            this.RightRebar60.CommandManager = this.cmSearch;
            this.RightRebar60.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar60.Location = new System.Drawing.Point(0, 0);
            this.RightRebar60.Name = "RightRebar60";
            this.RightRebar60.TabIndex = 0;
            //
            // TopRebar57
            //
            this.TopRebar57.CommandManager = this.cmSearch;
            this.TopRebar57.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar57.Location = new System.Drawing.Point(0, 0);
            this.TopRebar57.Name = "TopRebar57";
            this.TopRebar57.TabIndex = 0;
            //
            // LeftRebar57
            //
            this.LeftRebar57.CommandManager = this.cmSearch;
            this.LeftRebar57.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar57.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar57.Name = "LeftRebar57";
            this.LeftRebar57.TabIndex = 0;
            //
            // RightRebar57
            //
            this.RightRebar57.CommandManager = this.cmSearch;
            this.RightRebar57.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar57.Location = new System.Drawing.Point(0, 0);
            this.RightRebar57.Name = "RightRebar57";
            this.RightRebar57.TabIndex = 0;
            //
            // TopRebar54
            //
            this.TopRebar54.CommandManager = this.cmSearch;
            this.TopRebar54.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar54.Location = new System.Drawing.Point(0, 0);
            this.TopRebar54.Name = "TopRebar54";
            this.TopRebar54.TabIndex = 0;
            //
            // LeftRebar54
            //
            this.LeftRebar54.CommandManager = this.cmSearch;
            this.LeftRebar54.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar54.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar54.Name = "LeftRebar54";
            this.LeftRebar54.TabIndex = 0;
            //
            // RightRebar54
            //
            this.RightRebar54.CommandManager = this.cmSearch;
            this.RightRebar54.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar54.Location = new System.Drawing.Point(0, 0);
            this.RightRebar54.Name = "RightRebar54";
            this.RightRebar54.TabIndex = 0;
            //
            // TopRebar51
            //
            this.TopRebar51.CommandManager = this.cmSearch;
            this.TopRebar51.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar51.Location = new System.Drawing.Point(0, 0);
            this.TopRebar51.Name = "TopRebar51";
            this.TopRebar51.TabIndex = 0;
            //
            // LeftRebar51
            //
            this.LeftRebar51.CommandManager = this.cmSearch;
            this.LeftRebar51.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar51.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar51.Name = "LeftRebar51";
            this.LeftRebar51.TabIndex = 0;
            //
            // RightRebar51
            //
            this.RightRebar51.CommandManager = this.cmSearch;
            this.RightRebar51.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar51.Location = new System.Drawing.Point(0, 0);
            this.RightRebar51.Name = "RightRebar51";
            this.RightRebar51.TabIndex = 0;
            //
            // TopRebar48
            //
            this.TopRebar48.CommandManager = this.cmSearch;
            this.TopRebar48.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar48.Location = new System.Drawing.Point(0, 0);
            this.TopRebar48.Name = "TopRebar48";
            this.TopRebar48.TabIndex = 0;
            //
            // LeftRebar48
            //
            this.LeftRebar48.CommandManager = this.cmSearch;
            this.LeftRebar48.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar48.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar48.Name = "LeftRebar48";
            this.LeftRebar48.TabIndex = 0;
            //
            // RightRebar48
            //
            this.RightRebar48.CommandManager = this.cmSearch;
            this.RightRebar48.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar48.Location = new System.Drawing.Point(0, 0);
            this.RightRebar48.Name = "RightRebar48";
            this.RightRebar48.TabIndex = 0;
            //
            // TopRebar45
            //
            this.TopRebar45.CommandManager = this.cmSearch;
            this.TopRebar45.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar45.Location = new System.Drawing.Point(0, 0);
            this.TopRebar45.Name = "TopRebar45";
            this.TopRebar45.TabIndex = 0;
            //
            // LeftRebar45
            //
            this.LeftRebar45.CommandManager = this.cmSearch;
            this.LeftRebar45.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar45.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar45.Name = "LeftRebar45";
            this.LeftRebar45.TabIndex = 0;
            //
            // RightRebar45
            //
            this.RightRebar45.CommandManager = this.cmSearch;
            this.RightRebar45.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar45.Location = new System.Drawing.Point(0, 0);
            this.RightRebar45.Name = "RightRebar45";
            this.RightRebar45.TabIndex = 0;
            //
            // TopRebar42
            //
            this.TopRebar42.CommandManager = this.cmSearch;
            this.TopRebar42.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar42.Location = new System.Drawing.Point(0, 0);
            this.TopRebar42.Name = "TopRebar42";
            this.TopRebar42.TabIndex = 0;
            //
            // LeftRebar42
            //
            this.LeftRebar42.CommandManager = this.cmSearch;
            this.LeftRebar42.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar42.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar42.Name = "LeftRebar42";
            this.LeftRebar42.TabIndex = 0;
            //
            // RightRebar42
            //
            this.RightRebar42.CommandManager = this.cmSearch;
            this.RightRebar42.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar42.Location = new System.Drawing.Point(0, 0);
            this.RightRebar42.Name = "RightRebar42";
            this.RightRebar42.TabIndex = 0;
            //
            // TopRebar39
            //
            this.TopRebar39.CommandManager = this.cmSearch;
            this.TopRebar39.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar39.Location = new System.Drawing.Point(0, 0);
            this.TopRebar39.Name = "TopRebar39";
            this.TopRebar39.TabIndex = 0;
            //
            // LeftRebar39
            //
            this.LeftRebar39.CommandManager = this.cmSearch;
            this.LeftRebar39.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar39.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar39.Name = "LeftRebar39";
            this.LeftRebar39.TabIndex = 0;
            //
            // RightRebar39
            //
            this.RightRebar39.CommandManager = this.cmSearch;
            this.RightRebar39.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar39.Location = new System.Drawing.Point(0, 0);
            this.RightRebar39.Name = "RightRebar39";
            this.RightRebar39.TabIndex = 0;
            //
            // TopRebar36
            //
            this.TopRebar36.CommandManager = this.cmSearch;
            this.TopRebar36.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar36.Location = new System.Drawing.Point(0, 0);
            this.TopRebar36.Name = "TopRebar36";
            this.TopRebar36.TabIndex = 0;
            //
            // LeftRebar36
            //
            this.LeftRebar36.CommandManager = this.cmSearch;
            this.LeftRebar36.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar36.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar36.Name = "LeftRebar36";
            this.LeftRebar36.TabIndex = 0;
            //
            // RightRebar36
            //
            this.RightRebar36.CommandManager = this.cmSearch;
            this.RightRebar36.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar36.Location = new System.Drawing.Point(0, 0);
            this.RightRebar36.Name = "RightRebar36";
            this.RightRebar36.TabIndex = 0;
            //
            // TopRebar33
            //
            this.TopRebar33.CommandManager = this.cmSearch;
            this.TopRebar33.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar33.Location = new System.Drawing.Point(0, 0);
            this.TopRebar33.Name = "TopRebar33";
            this.TopRebar33.TabIndex = 0;
            //
            // LeftRebar33
            //
            this.LeftRebar33.CommandManager = this.cmSearch;
            this.LeftRebar33.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar33.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar33.Name = "LeftRebar33";
            this.LeftRebar33.TabIndex = 0;
            //
            // RightRebar33
            //
            this.RightRebar33.CommandManager = this.cmSearch;
            this.RightRebar33.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar33.Location = new System.Drawing.Point(0, 0);
            this.RightRebar33.Name = "RightRebar33";
            this.RightRebar33.TabIndex = 0;
            //
            // TopRebar30
            //
            this.TopRebar30.CommandManager = this.cmSearch;
            this.TopRebar30.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar30.Location = new System.Drawing.Point(0, 0);
            this.TopRebar30.Name = "TopRebar30";
            this.TopRebar30.TabIndex = 0;
            //
            // LeftRebar30
            //
            this.LeftRebar30.CommandManager = this.cmSearch;
            this.LeftRebar30.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar30.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar30.Name = "LeftRebar30";
            this.LeftRebar30.TabIndex = 0;
            //
            // RightRebar30
            //
            this.RightRebar30.CommandManager = this.cmSearch;
            this.RightRebar30.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar30.Location = new System.Drawing.Point(0, 0);
            this.RightRebar30.Name = "RightRebar30";
            this.RightRebar30.TabIndex = 0;
            //
            // TopRebar27
            //
            this.TopRebar27.CommandManager = this.cmSearch;
            this.TopRebar27.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar27.Location = new System.Drawing.Point(0, 0);
            this.TopRebar27.Name = "TopRebar27";
            this.TopRebar27.TabIndex = 0;
            //
            // LeftRebar27
            //
            this.LeftRebar27.CommandManager = this.cmSearch;
            this.LeftRebar27.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar27.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar27.Name = "LeftRebar27";
            this.LeftRebar27.TabIndex = 0;
            //
            // RightRebar27
            //
            this.RightRebar27.CommandManager = this.cmSearch;
            this.RightRebar27.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar27.Location = new System.Drawing.Point(0, 0);
            this.RightRebar27.Name = "RightRebar27";
            this.RightRebar27.TabIndex = 0;
            //
            // TopRebar24
            //
            this.TopRebar24.CommandManager = this.cmSearch;
            this.TopRebar24.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar24.Location = new System.Drawing.Point(0, 0);
            this.TopRebar24.Name = "TopRebar24";
            this.TopRebar24.TabIndex = 0;
            //
            // LeftRebar24
            //
            this.LeftRebar24.CommandManager = this.cmSearch;
            this.LeftRebar24.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar24.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar24.Name = "LeftRebar24";
            this.LeftRebar24.TabIndex = 0;
            //
            // RightRebar24
            //
            this.RightRebar24.CommandManager = this.cmSearch;
            this.RightRebar24.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar24.Location = new System.Drawing.Point(0, 0);
            this.RightRebar24.Name = "RightRebar24";
            this.RightRebar24.TabIndex = 0;
            //
            // TopRebar21
            //
            this.TopRebar21.CommandManager = this.cmSearch;
            this.TopRebar21.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar21.Location = new System.Drawing.Point(0, 0);
            this.TopRebar21.Name = "TopRebar21";
            this.TopRebar21.TabIndex = 0;
            //
            // LeftRebar21
            //
            this.LeftRebar21.CommandManager = this.cmSearch;
            this.LeftRebar21.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar21.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar21.Name = "LeftRebar21";
            this.LeftRebar21.TabIndex = 0;
            //
            // RightRebar21
            //
            this.RightRebar21.CommandManager = this.cmSearch;
            this.RightRebar21.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar21.Location = new System.Drawing.Point(0, 0);
            this.RightRebar21.Name = "RightRebar21";
            this.RightRebar21.TabIndex = 0;
            //
            // TopRebar18
            //
            this.TopRebar18.CommandManager = this.cmSearch;
            this.TopRebar18.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar18.Location = new System.Drawing.Point(0, 0);
            this.TopRebar18.Name = "TopRebar18";
            this.TopRebar18.TabIndex = 0;
            //
            // LeftRebar18
            //
            this.LeftRebar18.CommandManager = this.cmSearch;
            this.LeftRebar18.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar18.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar18.Name = "LeftRebar18";
            this.LeftRebar18.TabIndex = 0;
            //
            // RightRebar18
            //
            this.RightRebar18.CommandManager = this.cmSearch;
            this.RightRebar18.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar18.Location = new System.Drawing.Point(0, 0);
            this.RightRebar18.Name = "RightRebar18";
            this.RightRebar18.TabIndex = 0;
            //
            // TopRebar15
            //
            this.TopRebar15.CommandManager = this.cmSearch;
            this.TopRebar15.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar15.Location = new System.Drawing.Point(0, 0);
            this.TopRebar15.Name = "TopRebar15";
            this.TopRebar15.TabIndex = 0;
            //
            // LeftRebar15
            //
            this.LeftRebar15.CommandManager = this.cmSearch;
            this.LeftRebar15.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar15.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar15.Name = "LeftRebar15";
            this.LeftRebar15.TabIndex = 0;
            //
            // RightRebar15
            //
            this.RightRebar15.CommandManager = this.cmSearch;
            this.RightRebar15.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar15.Location = new System.Drawing.Point(0, 0);
            this.RightRebar15.Name = "RightRebar15";
            this.RightRebar15.TabIndex = 0;
            //
            // TopRebar12
            //
            this.TopRebar12.CommandManager = this.cmSearch;
            this.TopRebar12.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar12.Location = new System.Drawing.Point(0, 0);
            this.TopRebar12.Name = "TopRebar12";
            this.TopRebar12.TabIndex = 0;
            //
            // LeftRebar12
            //
            this.LeftRebar12.CommandManager = this.cmSearch;
            this.LeftRebar12.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar12.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar12.Name = "LeftRebar12";
            this.LeftRebar12.TabIndex = 0;
            //
            // RightRebar12
            //
            this.RightRebar12.CommandManager = this.cmSearch;
            this.RightRebar12.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar12.Location = new System.Drawing.Point(0, 0);
            this.RightRebar12.Name = "RightRebar12";
            this.RightRebar12.TabIndex = 0;
            //
            // TopRebar9
            //
            this.TopRebar9.CommandManager = this.cmSearch;
            this.TopRebar9.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar9.Location = new System.Drawing.Point(0, 0);
            this.TopRebar9.Name = "TopRebar9";
            this.TopRebar9.TabIndex = 0;
            //
            // LeftRebar9
            //
            this.LeftRebar9.CommandManager = this.cmSearch;
            this.LeftRebar9.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar9.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar9.Name = "LeftRebar9";
            this.LeftRebar9.TabIndex = 0;
            //
            // RightRebar9
            //
            this.RightRebar9.CommandManager = this.cmSearch;
            this.RightRebar9.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar9.Location = new System.Drawing.Point(0, 0);
            this.RightRebar9.Name = "RightRebar9";
            this.RightRebar9.TabIndex = 0;
            //
            // TopRebar6
            //
            this.TopRebar6.CommandManager = this.cmSearch;
            this.TopRebar6.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar6.Location = new System.Drawing.Point(0, 0);
            this.TopRebar6.Name = "TopRebar6";
            this.TopRebar6.TabIndex = 0;
            //
            // LeftRebar6
            //
            this.LeftRebar6.CommandManager = this.cmSearch;
            this.LeftRebar6.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar6.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar6.Name = "LeftRebar6";
            this.LeftRebar6.TabIndex = 0;
            //
            // RightRebar6
            //
            this.RightRebar6.CommandManager = this.cmSearch;
            this.RightRebar6.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar6.Location = new System.Drawing.Point(0, 0);
            this.RightRebar6.Name = "RightRebar6";
            this.RightRebar6.TabIndex = 0;
            //
            // pmMainForm
            //
            this.pmMainForm.BackColorGradientAutoHideStrip = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(218)))), ((int)(((byte)(250)))));
            this.pmMainForm.ContainerControl = this;
            this.pgRefCom.Id = new System.Guid("3b564226-a3a6-4a7c-808b-ed0a57fb2a57");
            this.plRef.Id = new System.Guid("1717f411-bde6-4252-aa50-4f7df45514d2");
            this.pgRefCom.Panels.Add(this.plRef);
            this.plCom.Id = new System.Guid("136076d2-8e5d-46db-8212-924f58ca79e8");
            this.pgRefCom.Panels.Add(this.plCom);
            this.pmMainForm.Panels.Add(this.pgRefCom);
            this.plSearch.Id = new System.Guid("7859ae8d-53d0-4fd3-8c5d-a254e108a152");
            this.pmMainForm.Panels.Add(this.plSearch);
            this.pgNavigate.Id = new System.Guid("a7338eb9-852c-4702-8085-cf2586c23439");
            this.pgNavigate.StaticGroup = true;
            this.plChapters.Id = new System.Guid("8030ed7e-f071-41c9-9a4b-4e142b41b855");
            this.pgNavigate.Panels.Add(this.plChapters);
            this.plHistory.Id = new System.Guid("e2282821-2481-4bfa-baac-bd9c76930542");
            this.pgNavigate.Panels.Add(this.plHistory);
            this.pmMainForm.Panels.Add(this.pgNavigate);
            this.pmMainForm.BeginPanelInfo();
            this.pmMainForm.AddDockPanelInfo(new System.Guid("3b564226-a3a6-4a7c-808b-ed0a57fb2a57"), Janus.Windows.UI.Dock.PanelGroupStyle.Horizontal, Janus.Windows.UI.Dock.PanelDockStyle.Bottom, false, new System.Drawing.Size(906, 204), true);
            this.pmMainForm.AddDockPanelInfo(new System.Guid("1717f411-bde6-4252-aa50-4f7df45514d2"), new System.Guid("3b564226-a3a6-4a7c-808b-ed0a57fb2a57"), 376, true);
            this.pmMainForm.AddDockPanelInfo(new System.Guid("136076d2-8e5d-46db-8212-924f58ca79e8"), new System.Guid("3b564226-a3a6-4a7c-808b-ed0a57fb2a57"), 422, true);
            this.pmMainForm.AddDockPanelInfo(new System.Guid("7859ae8d-53d0-4fd3-8c5d-a254e108a152"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(270, 202), true);
            this.pmMainForm.AddDockPanelInfo(new System.Guid("a7338eb9-852c-4702-8085-cf2586c23439"), Janus.Windows.UI.Dock.PanelGroupStyle.Vertical, Janus.Windows.UI.Dock.PanelDockStyle.Left, true, new System.Drawing.Size(168, 202), true);
            this.pmMainForm.AddDockPanelInfo(new System.Guid("8030ed7e-f071-41c9-9a4b-4e142b41b855"), new System.Guid("a7338eb9-852c-4702-8085-cf2586c23439"), -1, true);
            this.pmMainForm.AddDockPanelInfo(new System.Guid("e2282821-2481-4bfa-baac-bd9c76930542"), new System.Guid("a7338eb9-852c-4702-8085-cf2586c23439"), -1, true);
            this.pmMainForm.AddFloatingPanelInfo(new System.Guid("7859ae8d-53d0-4fd3-8c5d-a254e108a152"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.pmMainForm.AddFloatingPanelInfo(new System.Guid("a7338eb9-852c-4702-8085-cf2586c23439"), Janus.Windows.UI.Dock.PanelGroupStyle.Vertical, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.pmMainForm.AddFloatingPanelInfo(new System.Guid("8030ed7e-f071-41c9-9a4b-4e142b41b855"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.pmMainForm.AddFloatingPanelInfo(new System.Guid("e2282821-2481-4bfa-baac-bd9c76930542"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.pmMainForm.AddFloatingPanelInfo(new System.Guid("1717f411-bde6-4252-aa50-4f7df45514d2"), new System.Drawing.Point(433, 326), new System.Drawing.Size(200, 200), false);
            this.pmMainForm.AddFloatingPanelInfo(new System.Guid("136076d2-8e5d-46db-8212-924f58ca79e8"), new System.Drawing.Point(212, 338), new System.Drawing.Size(200, 200), false);
            this.pmMainForm.EndPanelInfo();
            //
            // pgRefCom
            //
            this.pgRefCom.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Horizontal;
            this.pgRefCom.Location = new System.Drawing.Point(3, 255);
            this.pgRefCom.Name = "pgRefCom";
            this.pgRefCom.Size = new System.Drawing.Size(906, 204);
            this.pgRefCom.TabIndex = 8;
            //
            // pgNavigate
            //
            this.pgNavigate.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.pgNavigate.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Vertical;
            this.pgNavigate.Image = ((System.Drawing.Image)(resources.GetObject("pgNavigate.Image")));
            this.pgNavigate.Location = new System.Drawing.Point(3, 53);
            this.pgNavigate.Name = "pgNavigate";
            this.pgNavigate.SelectedPanel = this.plChapters;
            this.pgNavigate.Size = new System.Drawing.Size(168, 202);
            this.pgNavigate.TabIndex = 4;
            this.pgNavigate.Text = "Navigate";
            //
            // plChapters
            //
            this.plChapters.Image = ((System.Drawing.Image)(resources.GetObject("plChapters.Image")));
            this.plChapters.InnerContainer = this.plChaptersContainer;
            this.plChapters.Location = new System.Drawing.Point(0, 0);
            this.plChapters.Name = "plChapters";
            this.plChapters.Size = new System.Drawing.Size(164, 181);
            this.plChapters.TabIndex = 4;
            this.plChapters.Text = "Chapters";
            //
            // plChaptersContainer
            //
            this.plChaptersContainer.Location = new System.Drawing.Point(1, 23);
            this.plChaptersContainer.Name = "plChaptersContainer";
            this.plChaptersContainer.Size = new System.Drawing.Size(162, 158);
            this.plChaptersContainer.TabIndex = 0;
            //
            // plHistory
            //
            this.plHistory.Image = ((System.Drawing.Image)(resources.GetObject("plHistory.Image")));
            this.plHistory.InnerContainer = this.plHistoryContainer;
            this.plHistory.Location = new System.Drawing.Point(0, 0);
            this.plHistory.Name = "plHistory";
            this.plHistory.Size = new System.Drawing.Size(164, 181);
            this.plHistory.TabIndex = 4;
            this.plHistory.Text = "My History";
            //
            // plHistoryContainer
            //
            this.plHistoryContainer.Location = new System.Drawing.Point(1, 19);
            this.plHistoryContainer.Name = "plHistoryContainer";
            this.plHistoryContainer.Size = new System.Drawing.Size(162, 162);
            this.plHistoryContainer.TabIndex = 0;
            //
            // ilNavigate
            //
            this.ilNavigate.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.ilNavigate.ImageSize = new System.Drawing.Size(16, 16);
            this.ilNavigate.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilNavigate.ImageStream")));
            this.ilNavigate.TransparentColor = System.Drawing.Color.Transparent;
            //
            // plNavigate
            //
            this.plNavigate.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.plNavigate.InnerContainer = this.plNavigateContainer;
            this.plNavigate.Location = new System.Drawing.Point(0, 0);
            this.plNavigate.Name = "plNavigate";
            this.plNavigate.Size = new System.Drawing.Size(196, 213);
        }
    }
}
