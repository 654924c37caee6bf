/*
 * Routes the main window's command-bar clicks to their actions: printing, copying, e-mailing and
 * exporting the Bible, reference and commentary panes, opening tool and help windows, copying map
 * files from a CD, and setting highlight colours. The main-menu handler turns each command key
 * into a number through a lookup table and switches on that number. The reference-pane handler
 * switches on the key string itself. Both handlers read and write the shared preference object and
 * the tab hosts, and many branches finish by regenerating or refreshing the shown HTML so that a
 * changed setting takes effect.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Management;
using System.Reflection;
using System.Runtime.InteropServices;

using ICSharpCode.SharpZipLib.Zip;
using Janus.Windows.UI;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.Tab;
using Core.UserControls;
using Core.Common;
using Core.Objects;



using System.Web.Services;


using Microsoft.Win32;
using System.Web;


using WinUI.Help;

namespace WinUI
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region Main Menu

        /// <summary>
        /// Handles every main-menu and toolbar command. It upper-cases the command key and looks it
        /// up in the table, and the resulting number picks the case. A key that is not in the table
        /// gives null, which matches no case, so the click does nothing. Some branches use return
        /// instead of break to leave the handler early.
        /// </summary>
        private void cbMainForm_CommandClick(object sender, CommandEventArgs e)
        {
            // This table is rebuilt on each click. Each key must be upper-case because the
            // incoming key is upper-cased before the lookup. The numbers must match the case
            // labels below, so adding a command needs both a new entry here and a new case.
            var cmds = new System.Collections.Hashtable
            {
                {"FILE_PRINT_PAGE_SETUP",0},
                {"FILE_PRINTPREVIEW_CHAPTER",1},
                {"FILE_PRINTPREVIEW_REFERENCE", 2},
                {"FILE_PRINTPREVIEW_COMMENTARY", 3},
                {"FILE_PRINT_CHAPTER", 4},
                {"FILE_PRINT_REFERENCE", 5},
                {"FILE_PRINT_COMMENTARY", 6},
                {"FILE_EXIT", 7},
                {"EDIT_COPY", 8},
                {"EDIT_COPY_FORMATTED", 9},
                {"EDIT_COPY_RANGE", 10},
                {"VIEW_LINKS", 11},
                {"VIEW_NOTES", 12},
                {"TOOLS_SEARCH", 13},
                {"TOOLS_LISTEN", 14},
                {"TOOLS_MAPS", 15},
                {"TOOLS_GOSPEL", 16},
                {"TOOLS_COMPARE", 17},
                {"TOOLS_TALBENOR", 18},
                {"TOOLS_EMAIL_CHAPTER", 19},
                {"TOOLS_EMAIL_REFERENCE", 20},
                {"TOOLS_EMAIL_COMMENTARY", 21},
                {"TOOLS_EMAIL_ALL", 22},
                {"TOOLS_OPTIONS", 23},
                {"EXPORT_WORD_CHAPTER", 24},
                {"EXPORT_HTML_CHAPTER", 25},
                {"EXPORT_PDF_CHAPTER", 26},
                {"EXPORT_WORD_REFERENCE", 27},
                {"EXPORT_HTML_REFERENCE", 28},
                {"EXPORT_PDF_REFERENCE", 29},
                {"EXPORT_WORD_COMMENTARY", 30},
                {"EXPORT_HTML_COMMENTARY", 31},
                {"EXPORT_PDF_COMMENTARY", 32},
                {"EXPORT_WORD_SEARCHRESULT", 33},
                {"EXPORT_HTML_SEARCHRESULT", 34},
                {"EXPORT_PDF_SEARCHRESULT", 35},
                {"DAILYREADING_MORNING", 36},
                {"DAILYREADING_EVENING", 37},
                {"DAILYREADING_CALENDAR", 38},
                {"ADDBOOKS_ADDBIBLES", 39},
                {"ADDBOOKS_NIV", 40},
                {"ADDBOOKS_MAPS", 41},
                {"ADDBOOKS_FREECD", 42},
                {"HELP_ABOUT", 43},
                {"HELP_REPORT", 44},
                {"HELP_SCREENJPG", 45},
                {"HELP_WEBSITE", 46},
                {"HELP_WEBVERSION", 47},
                {"HELP_CHECKUPDATES", 48},
                {"HELP_WHATONCD", 49},
                {"HELP_GETCD", 50},
                {"HELP_COPYRIGHT", 51},
                {"HELP_VIDEOS", 52},
                {"HELP_DONATE", 53},
                
                {"INCREASEFONT", 54},
                {"DECREASEFONT", 55},
                {"HIGHLIGHT", 56},
                {"HIGHLIGHONCONTEXTMENU", 57},
                {"HIGHLIGHT0COLOR", 58},
                {"HIGHLIGHT1COLOR", 59},
                {"HIGHLIGHT2COLOR", 60},
                {"HIGHLIGHT3COLOR", 61},
                {"HIGHLIGHT4COLOR", 62},
                {"HIGHLIGHT5COLOR", 63},
                {"HIGHLIGHT6COLOR", 64},
                {"HIGHLIGHT7COLOR", 65},
                {"HIGHLIGHT8COLOR", 66},
                {"HIGHLIGHT9COLOR", 67},
                {"HIGHLIGHTCLEAR", 68},
                {"GO_GO", 69},
            };

            // Only COMException is caught here, and it becomes a retry message. Any other
            // exception thrown by a case leaves this handler.
            try
            {
                // Upper-casing makes the lookup ignore case. A key of "file_exit", for example,
                // finds the entry for 7 and closes the form.
                var c = e.Command.Key.ToUpper();
                // The table returns a boxed int, so the switch compares by value against the
                // integer constants. A missing key yields null and falls through every case.
                switch (cmds[c])
                {
                    // Cases 0 to 6 work on the active tab page of one pane. thMain holds the
                    // chapter, thRef the reference text and thCom the commentary.
                    case 0:
                        this.thMain.HTMLCurrentTabPage.HTMLPrintPageSetup();
                        break;
                    case 1:
                        this.thMain.HTMLCurrentTabPage.HTMLPrintPreview();
                        break;
                    case 2:
                        this.thRef.HTMLCurrentTabPage.HTMLPrintPreview();
                        break;
                    case 3:
                        this.thCom.HTMLCurrentTabPage.HTMLPrintPreview();
                        break;
                    case 4:
                        this.thMain.HTMLCurrentTabPage.HTMLPrint();
                        break;
                    case 5:
                        this.thRef.HTMLCurrentTabPage.HTMLPrint();
                        break;
                    case 6:
                        this.thCom.HTMLCurrentTabPage.HTMLPrint();
                        break;
                    case 7:
                        this.Close();
                        break;
                    // The false argument is passed the same way in both copy calls. Case 8 copies
                    // plain text and case 9 copies formatted HTML.
                    case 8:
                        this.thMain.HTMLCurrentTabPage.HTMLPlainTextCopy(false);
                        break;
                    case 9:
                        this.thMain.HTMLCurrentTabPage.HTMLCopy(false);
                        break;
                    case 10:
                        var copyForm = new CopyVerses.frmCopyVerses();
                        copyForm.Show();
                        break;
                    // Flips the reference-links preference, then clears the chapter cache. Without
                    // the clear, the next line could get HTML built under the old setting. It then
                    // rebuilds the last viewed chapter's HTML from the stored Bible, book and
                    // chapter indices so the change shows at once.
                    case 11:
                        this.pref.ShowReferenceLinksUnderVerses = !Preferences.Instance.ShowReferenceLinksUnderVerses;
                        BibleCollection.ClearCashe();
                        this.thMain.HTMLCurrentHTMLText = this.bibleCol[this.pref.LastBibleViewed].Books[this.pref.LastBookViewed].Chapters[this.pref.LastChapterViewed].GetChapterHTML();
                        break;
                    case 12:
                        // The notes window is given the last viewed book and chapter plus a
                        // reference to this form, so it opens on the chapter now shown.
                        Notes.frmNotes notesForm = new Notes.frmNotes();

                        notesForm.BookID = this.pref.LastBookViewed;
                        notesForm.ChapterID = this.pref.LastChapterViewed;
                        notesForm.FormMain = this;

                        notesForm.Show();
                        break;
                    case 13:
                        var openSearchForm = new Search.frmSearch();
                        openSearchForm.FormMain = this;
                        openSearchForm.Show();
                        break;
                    case 14:
                        #region

                        // The list has 66 abbreviations in canonical order, indexed from zero by
                        // LastBookViewed, so that value must be between 0 and 65. The chapter
                        // index is zero-based, so one is added for the passage. With book 0 and
                        // chapter index 2, the passage part is the first abbreviation followed by
                        // "+3".
                        string[] bookAbbreviations = "GEN,EXOD,LEV,NUM,DEUT,JOSH,JUDG,RUTH,1SAM,2SAM,1KGS,2KGS,1CHRON,2CHRON,EZRA,NEH,ESTH,JOB,PS,PROV,ECC,SONG,ISA,JER,LAM,EZEK,DAN,HOSE,JOEL,AMOS,OBAD,JONAH,MICAH,NAHUM,HAB,ZEPH,HAG,ZECH,MAL,MATT,MARK,LUKE,JOHN,ACTS,ROM,1COR,2COR,GAL,EPH,PHIL,COL,1THES,2THES,1TIM,2TIM,TIT,PHILEM,HEB,JAS,1PET,2PET,1JOHN,2JOHN,3JOHN,JUDE,REV".Split(new char[] { ',' });
                        GeneralTools.InternetRun(string.Format("{0}{1}+{2}", "http://bible.gospelcom.net/bgaudio/english/KJV/Paul%20Mims/RA/hurl?passage=", bookAbbreviations[pref.LastBookViewed], pref.LastChapterViewed + 1));
                        #endregion
                        break;
                    case 15:
                        var mapsForm = new Maps.frmMaps();
                        mapsForm.Show();
                        break;
                    case 16:
                        var storiesForm = new WinUI.Stories.frmStories();
                        storiesForm.Show();
                        break;
                    case 17:
                        // Turning compare mode on records the Bible tab now selected in thMain as
                        // the main Bible to compare against. Turning it off leaves the old ID in
                        // place. The cache clear and the refresh follow in both cases so the panes
                        // redraw in the new mode.
                        this.pref.BibleCompareModeON = !this.pref.BibleCompareModeON;
                        if (this.pref.BibleCompareModeON)
                        {
                            this.pref.BibleCompareMainBibleID = thMain.SelectedIndex;
                        }
                        BibleCollection.ClearCashe();
                        this.UpdateBibleComRefWithNavigationChange();
                        break;
                    case 18:
                        // Nothing happens when the TalbeNor component is not installed.
                        if (GeneralTools.IsInstalled(IsInstalledType.TalbeNor))
                        {
                            var form = new TalbeNorCore.frmTalbenor();
                            form.WindowState = FormWindowState.Maximized;
                            form.Show();
                        }
                        break;
                    // Cases 19 to 21 e-mail the HTML of one pane. Case 22 joins all three panes in
                    // chapter, reference, commentary order, with a paragraph break and a
                    // horizontal rule between each.
                    case 19:
                        GeneralTools.Email(this.thMain.HTMLCurrentHTMLText);
                        break;
                    case 20:
                        GeneralTools.Email(this.thRef.HTMLCurrentHTMLText);
                        break;
                    case 21:
                        GeneralTools.Email(this.thCom.HTMLCurrentHTMLText);
                        break;
                    case 22:
                        GeneralTools.Email(string.Format("{0}<p/><hr>{1}<p/><hr>{2}", this.thMain.HTMLCurrentHTMLText, this.thRef.HTMLCurrentHTMLText, this.thCom.HTMLCurrentHTMLText));
                        break;
                    case 23:
                        var optionsForm = new WinUI.Options.frmOptions();
                        optionsForm.ParentFormToControl = this;
                        optionsForm.ShowDialog();
                        break;
                    // Cases 24 to 35 call ExportHelper with a text source and a target format. The
                    // source is Bible, Reference, Commentary or SearchResults, and the format is
                    // Word, HTML or PDF.
                    case 24:
                        this.ExportHelper(TextType.Bible, TextDestinationType.Word);
                        break;
                    case 25:
                        this.ExportHelper(TextType.Bible, TextDestinationType.HTML);
                        break;
                    case 26:
                        this.ExportHelper(TextType.Bible, TextDestinationType.PDF);
                        break;
                    case 27:
                        this.ExportHelper(TextType.Reference, TextDestinationType.Word);
                        break;
                    case 28:
                        this.ExportHelper(TextType.Reference, TextDestinationType.HTML);
                        break;
                    case 29:
                        this.ExportHelper(TextType.Reference, TextDestinationType.PDF);
                        break;
                    case 30:
                        this.ExportHelper(TextType.Commentary, TextDestinationType.Word);
                        break;
                    case 31:
                        this.ExportHelper(TextType.Commentary, TextDestinationType.HTML);
                        break;
                    case 32:
                        this.ExportHelper(TextType.Commentary, TextDestinationType.PDF);
                        break;
                    case 33:
                        this.ExportHelper(TextType.SearchResults, TextDestinationType.Word);
                        break;
                    case 34:
                        this.ExportHelper(TextType.SearchResults, TextDestinationType.HTML);
                        break;
                    // Only the PDF export of search results checks first that a search tab exists.
                    // If none exists, it shows a message instead.
                    case 35:
                        if (this.thSearch.HTMLCurrentTabPage != null)
                        {
                            this.ExportHelper(TextType.SearchResults, TextDestinationType.PDF);
                        }
                        else
                        {
                            MessageBox.Show("There is no Search Result to print to PDF.", "No Search Results", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                    // Builds today's date with a fixed early time of 01:01:01 and parses it back
                    // into a DateTime for DoMornEveHelper. The date is written with a month
                    // abbreviation and read back under the same culture. The catch turns any
                    // failure, whether in parsing or inside the helper, into a retry message.
                    case 36:
                        try
                        {
                            DoMornEveHelper(DateTime.Parse(DateTime.Now.ToString("dd-MMM-yyyy 01:01:01")));
                        }
                        catch
                        {
                            MessageBox.Show("There was a problem reading the date. Plesae try again.");
                        }
                        break;
                    // This is the same as the previous case but with a fixed time of 20:01:01.
                    // DoMornEveHelper gets the same date with a time late in the day.
                    case 37:
                        try
                        {
                            DoMornEveHelper(DateTime.Parse(DateTime.Now.ToString("dd-MMM-yyyy 20:01:01")));
                        }
                        catch
                        {
                            MessageBox.Show("There was a problem reading the date. Plesae try again.");
                        }
                        break;
                    // Shows the month calendar where the mouse is. The screen cursor position is
                    // turned into this form's client coordinates for the control's Left and Top.
                    // BringToFront keeps the calendar from being hidden behind other controls.
                    case 38:
                        this.monthCalendar.ShowToday = true;
                        this.monthCalendar.Visible = true;
                        this.monthCalendar.Left = this.PointToClient(new Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y)).X;
                        this.monthCalendar.Top = this.PointToClient(new Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y)).Y;
                        this.monthCalendar.BackColor = Color.FromArgb(255, 255, 128);
                        this.monthCalendar.ShowTodayCircle = false;
                        this.monthCalendar.ShowWeekNumbers = true;
                        this.monthCalendar.BringToFront();
                        break;
                    case 39://Add Biles
                        var addFromCDForm = new WinUI.AddFromCD.frmAddFromCD();
                        addFromCDForm.Show();
                        break;
                    case 40:
                        GeneralTools.InternetRun("http://scripturehub.example/default.aspx?UC=PremiumResources");
                        break;
                    // Copies map files from the first CD drive into the program's maps folder. WMI
                    // returns logical disks with DriveType 5, which is the CD-ROM type of
                    // Win32_LogicalDisk, and the loop takes the Name of the first one found, such
                    // as "E:".
                    case 41:
                        string CDDriveLetter = "";
                        // Lets the window repaint before the WMI query, which can take a moment.
                        Application.DoEvents();
                        try
                        {
                            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * From Win32_LogicalDisk  where DriveType=5"))
                            using (ManagementObjectCollection queryCollection = searcher.Get())
                            foreach (ManagementObject mo in queryCollection)
                            {
                                // The type is checked again on each returned disk, and the loop
                                // stops at the first match. With two CD drives, only the first one
                                // reported is used.
                                if (int.Parse(mo["DriveType"].ToString()) == 5)
                                {
                                    CDDriveLetter = mo["Name"].ToString(); break;
                                }
                            }
                        }
                        catch
                        {
                            // If the search fails, assume it's a D drive.
                            CDDriveLetter = "d:\\";
                        }
                        // The name stays empty only when the query worked but found no CD drive.
                        // In that case the user is told and the handler returns.
                        if (CDDriveLetter == "")
                        {
                            MessageBox.Show(
                                this, 
                                "You have no CD Drives on your PC."
                            );

                            return;
                        }
                        MessageBox.Show("Please insert your Bible CD.", "Insert CD", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        try
                        {
                            // A maps folder with fewer than two files counts as no Bible CD in the
                            // drive. A missing folder or an unready drive throws an IOException,
                            // which is handled as a missing disc.
                            if (Directory.GetFiles(CDDriveLetter + "\\maps").Length < 2)
                            {
                                MessageBox.Show("No Bible CD in the CD Drive. Please try again. \n\n OR just copy the maps from the CD maps folder to the maps folder in the main program's folder.", "Insert CD", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                        catch (IOException) { MessageBox.Show("Please insert your Bible CD then try again.", "Insert CD", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
                        // The AppStarting cursor stays on for the whole copy and is set back to
                        // Arrow after the "Complete" box or a failed copy.
                        this.Cursor = Cursors.AppStarting;
                        Application.DoEvents();
                        try
                        {
                            // Each file goes into the maps folder under the startup path. A file
                            // already there is skipped, so maps copied earlier are left as they
                            // are. Application.DoEvents keeps the window responsive between files.
                            foreach (var fileName in Directory.GetFiles(CDDriveLetter + "\\maps"))
                            {
                                var destFileName = Application.StartupPath + @"\maps\" + Path.GetFileName(fileName);
                                Application.DoEvents();
                                if (System.IO.File.Exists(fileName) && !System.IO.File.Exists(destFileName)) System.IO.File.Copy(fileName, destFileName, true);
                            }
                        }
                        catch (IOException) { this.Cursor = Cursors.Arrow; MessageBox.Show("Please insert your Bible CD then try again.", "Insert CD", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
                        catch (UnauthorizedAccessException) { this.Cursor = Cursors.Arrow; MessageBox.Show("The Maps folder on your PC has locked files. Please delete all the files in the maps folder and try again.", "Locked folder", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
                        MessageBox.Show("Complete", "Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Cursor = Cursors.Arrow;
                        break;
                    case 42:
                        GeneralTools.InternetRun("http://www.scripturehub.example/default.aspx?UC=FreeCD");
                        break;
                    case 43:
                        var aboutForm = new frmAbout();
                        aboutForm.ShowDialog();
                        break;
                    // Saves a screenshot, tells the user its path, then opens a mail message.
                    // Spaces in the product name and version are replaced by %20 so the mail
                    // link's subject stays intact.
                    case 44:
                        var ScreenFile = ScreenToJPG();
                        MessageBox.Show("A picture of your screen has been taken and saved as " + ScreenFile + "\nPlease send this as well as the following message", ScreenFile, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        GeneralTools.InternetRun(string.Format(
                            "mailto:support@scripturehub.example?subject=Error%20Report%20For%20{0}%20{1}",
                            Application.ProductName.Replace(" ", "%20"),
                            Application.ProductVersion.Replace(" ", "%20")));
                        break;
                    case 45:
                        // Saves a screenshot and opens the saved file through InternetRun.
                        var jpgScreenFile = ScreenToJPG();
                        GeneralTools.InternetRun(jpgScreenFile);
                        break;
                    // Cases 46, 47, 49 and 50 open a web page chosen by the application flavour. A
                    // flavour value not listed in the inner switch opens nothing.
                    case 46:
                        switch (this.pref.AppFlavour)
                        {
                            case ApplicationFlavour.Free: GeneralTools.InternetRun("http://www.scripturehub.example"); break;
                            case ApplicationFlavour.Pro: GeneralTools.InternetRun("http://www.scripturehub.example"); break;
                            case ApplicationFlavour.Word: GeneralTools.InternetRun("http://www.softpublisher.example"); break;
                        }
                        break;
                    case 47:
                        switch (this.pref.AppFlavour)
                        {
                            case ApplicationFlavour.Free: GeneralTools.InternetRun("http://BiblePro.scripturehub.example"); break;
                            case ApplicationFlavour.Pro: GeneralTools.InternetRun("http://BiblePro.scripturehub.example"); break;
                            case ApplicationFlavour.Word: GeneralTools.InternetRun("http://TheWord.scripturehub.example"); break;
                        }
                        break;
                    case 48:
                        var updateForm = new WinUI.Help.frmUpdateCheck();
                        updateForm.ShowDialog(this);
                        break;
                    case 49:
                        switch (this.pref.AppFlavour)
                        {
                            case ApplicationFlavour.Free: GeneralTools.InternetRun("http://www.scripturehub.example/default.aspx?UC=Contents"); break;
                            case ApplicationFlavour.Pro: GeneralTools.InternetRun("http://www.scripturehub.example/default.aspx?UC=Contents"); break;
                            case ApplicationFlavour.Word: GeneralTools.InternetRun("http://www.softpublisher.example"); break;
                        }
                        break;
                    case 50:
                        switch (this.pref.AppFlavour)
                        {
                            case ApplicationFlavour.Free: GeneralTools.InternetRun("http://www.scripturehub.example/default.aspx?UC=FreeCD"); break;
                            case ApplicationFlavour.Pro: GeneralTools.InternetRun("http://www.scripturehub.example/default.aspx?UC=FreeCD"); break;
                            case ApplicationFlavour.Word: GeneralTools.InternetRun("http://www.softpublisher.example"); break;
                        }
                        break;
                    case 51:
                        var CopyRightFile = Path.Combine(Application.StartupPath, "Copyright.doc");
                        try
                        {
                            if (!System.IO.File.Exists(CopyRightFile))
                            {
                                using (Stream inputStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("WinUI.Resources.copyright.doc"))
                                using (Stream outputStream = new FileStream(CopyRightFile, FileMode.CreateNew, FileAccess.Write, FileShare.Write))
                                {
                                    // Copies the resource in 32 KB blocks until Read returns 0.
                                    // Only the count actually read is written each time, so the
                                    // last, shorter block is not padded.
                                    byte[] arrData = new byte[32768];
                                    int intCount;
                                    while ((intCount = inputStream.Read(arrData, 0, arrData.Length)) > 0)
                                        outputStream.Write(arrData, 0, intCount);
                                }
                            }
                            GeneralTools.InternetRun(CopyRightFile);
                        }
                        catch (Exception exc)
                        {
                            // A document not written whole is not left for the next click to open.
                            System.IO.File.Delete(CopyRightFile);
                            MessageBox.Show("Unable to open the copyright document.\n\n" + exc.Message, "Copyright", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        break;
                    case 52:
                        var helpForm = new WinUI.Help.frmHelp();
                        helpForm.Show();
                        break;
                    case 53:
                        GeneralTools.InternetRun("http://scripturehub.example/default.aspx?UC=Donate");
                        break;
                    // Cases 54 and 55 change the font size stored in the preferences. Then the
                    // whole form is refreshed from the preferences so every pane uses the new
                    // size.
                    case 54: //increase
                        this.pref.FontSizeIncrease();
                        this.RefreshMainFormWithNewPreferences();
                        break;
                    case 55: //decrease
                        this.pref.FontSizeDecrease();
                        this.RefreshMainFormWithNewPreferences();
                        break;
                    case 56: //HIGHLIGHT
                        this.HighlightHelper();
                        break;
                    // The context-menu highlight item does the same as the toolbar highlight item.
                    case 57: //HIGHLIGHT
                        this.HighlightHelper();
                        break;
                    // Cases 58 to 67 choose highlight colours 0 to 9. Each case sets the toolbar
                    // icon, the context-menu icon and highlightColorID to the same index, so the
                    // icons always show the colour in use. A new colour case must set all three.
                    case 58: //0 color
                        Highlight.ImageIndex = 0;
                        this.HighlighOnContextMenu.ImageIndex = 0;
                        this.highlightColorID = 0;
                        break;
                    case 59: //1 color
                        Highlight.ImageIndex = 1;
                        this.HighlighOnContextMenu.ImageIndex = 1;
                        this.highlightColorID = 1;
                        break;
                    case 60: //2 color
                        Highlight.ImageIndex = 2;
                        this.highlightColorID = 2;
                        this.HighlighOnContextMenu.ImageIndex = 2;
                        break;
                    case 61: //3 - pink
                        Highlight.ImageIndex = 3;
                        this.highlightColorID = 3;
                        this.HighlighOnContextMenu.ImageIndex = 3;
                        break;
                    case 62: //4 - purple
                        Highlight.ImageIndex = 4;
                        this.highlightColorID = 4;
                        this.HighlighOnContextMenu.ImageIndex = 4;
                        break;
                    case 63: //red
                        Highlight.ImageIndex = 5;
                        this.highlightColorID = 5;
                        this.HighlighOnContextMenu.ImageIndex = 5;
                        break;
                    case 64: //orange
                        Highlight.ImageIndex = 6;
                        this.highlightColorID = 6;
                        this.HighlighOnContextMenu.ImageIndex = 6;
                        break;
                    case 65: //yellow
                        Highlight.ImageIndex = 7;
                        this.highlightColorID = 7;
                        this.HighlighOnContextMenu.ImageIndex = 7;
                        break;
                    case 66: //green
                        Highlight.ImageIndex = 8;
                        this.highlightColorID = 8;
                        this.HighlighOnContextMenu.ImageIndex = 8;
                        break;
                    case 67: //blue
                        Highlight.ImageIndex = 9;
                        this.highlightColorID = 9;
                        this.HighlighOnContextMenu.ImageIndex = 9;
                        break;
                    // Clears the highlights of the last viewed chapter in the Bible of the
                    // selected thMain tab, then refreshes the panes so the highlights disappear
                    // from the display.
                    case 68://Clear
                        var currentBible = this.bibleCol[this.thMain.SelectedIndex];
                        currentBible.Books[this.pref.LastBookViewed].Chapters[this.pref.LastChapterViewed].ClearHighlight();
                        this.UpdateBibleComRefWithNavigationChange();
                        break;
                    case 69:
                        this.GoJumpToVerse();
                        break;
                }
            }
            catch (COMException)
            {
                MessageBox.Show("Unable to execute command. Please try again.", "Try Again", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion
        #region Reference Tab

        /// <summary>
        /// Handles the reference pane's command bar. It matches the upper-cased key against string
        /// labels directly, without a lookup table. A key matching no label is ignored, and no
        /// exception is caught here.
        /// </summary>
        private void cbRef_CommandClick(object sender, CommandEventArgs e)
        {
            var cmd = e.Command.Key.ToUpper();

            switch (cmd)
            {
                case "REF_EMAIL":
                    this.EmailHelper(Core.Common.TextType.Reference);
                    break;
                // Opens search as a modal dialog owned by this form, on search tab 1. The main
                // menu's search opens without a modal dialog and without choosing a tab.
                case "REF_SEARCH":
                    var openSearchForm = new Search.frmSearch();
                    openSearchForm.SearchTabToShow = 1;
                    openSearchForm.FormMain = this;
                    openSearchForm.ShowDialog(this);
                    break;
                case "REF_STRONGSEARCH":


                    // Strong's search needs the reference installed under the key "STR". When it
                    // is missing, the Free flavour offers a web page to get the CD, and the user
                    // can cancel. The other flavours point the user to the 'Add Bibles' menu item.
                    // Both paths return without opening search.
                    var isInstalled = ReferenceCollection.Instance.IsInstalled("STR");
                    if (isInstalled == false)
                    {
                        if (this.pref.AppFlavour == ApplicationFlavour.Free)
                        {

                            var result = MessageBox.Show("Strong's Reference is available only on the free CD. Click OK to get your copy of the CD.", "Not Installed", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

                            if (result == DialogResult.OK)
                            {
                                GeneralTools.InternetRun("http://scripturehub.example/default.aspx?UC=FREECD");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Strong's Reference is not installed.\n\nClick the 'Add Bibles' menu item to add it from your CD.", "Not Installed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        return;
                    }

                    // The reference is installed, so search opens modally on tab 3.
                    var openSearchForm2 = new Search.frmSearch();
                    openSearchForm2.SearchTabToShow = 3;
                    openSearchForm2.FormMain = this;
                    openSearchForm2.ShowDialog(this);
                    break;
                case "REF_PRINT":
                    this.thRef.HTMLCurrentTabPage.HTMLPrint();
                    break;
                case "REF_COPY":
                    this.thRef.HTMLCurrentTabPage.HTMLPlainTextCopy(false);
                    break;
                case "REF_COPY_FORMATTED":
                    this.thRef.HTMLCurrentTabPage.HTMLCopy(false);
                    break;
                // Only flips the stored preference. Nothing is refreshed here, so the change
                // applies wherever the preference is next read.
                case "REF_YELLOW":
                    this.pref.ShowYellowHoverPopups = !this.pref.ShowYellowHoverPopups;
                    break;
                // The Free flavour shows a message about the CD and opens a web page. Other
                // flavours open the same add-from-CD window as the main menu's Add Bibles item.
                case "REF_ADDREFERENCES":
                    if (this.pref.AppFlavour == ApplicationFlavour.Free)
                    {
                        MessageBox.Show("Get 1,000,000 Bible References on the Free BiblePro CD (Just pay postage).", "Get the Free CD", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        GeneralTools.InternetRun("http://scripturehub.example/default.aspx?UC=FREECD");
                    }
                    else
                    {
                        var addFromCDForm = new WinUI.AddFromCD.frmAddFromCD();
                        addFromCDForm.Show();
                    }
                    break;
            }
        }
        #endregion
    }
}
