/*
 * Starts the application, then restores and later saves the main window's session. Main checks
 * that JET and the data files are present, creates the three collection singletons and runs a
 * hidden MainForm. During that startup it reports COM, disposal and native-interop null-reference
 * failures as a restart notice and publishes other exceptions. MainForm_Load builds the tab and
 * tree controls with layout and events suspended, then checks the saved Bible/book/chapter
 * position by rendering it. It fills the tabs and combo boxes from the collections and
 * preferences, re-enables events and only then shows registration, trial and feature dialogs.
 * MainForm_Closing writes the window geometry and layout to preferences and then runs one-time
 * prompts and cleanup, each step in its own try block whose errors are ignored.
 */
namespace WinUI {
    using System;
    using System.ComponentModel;
    using System.Drawing.Printing;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using Core.Common;
    using Core.Objects;
    using Core.UserControls;
    using Core.UserControls.Popup;
    using Janus.Windows.EditControls;
    using Janus.Windows.UI.CommandBars;
    using Janus.Windows.UI.Dock;
    using Janus.Windows.UI.Tab;
    using WinUI.Common;
    using WinUI.NewFeatures;

    public partial class MainForm : Form {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for its COM-based features, so the entry
        /// point must carry this attribute.
        /// </summary>
        [STAThread]
        private static void Main() {
            // Subscribed before any form exists, so exceptions raised on the UI thread while the
            // message loop runs go to Application_ThreadException.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            Core.Common.HelpKeyFilter.Install();

            // Touches the Preferences singleton before any other startup step.
            var p = Preferences.Instance;
            // A missing JET engine only warns and opens a download page; startup continues, and a
            // later OleDbException from the form is handled by its own catch below.
            if (!Core.Common.GeneralTools.HasJET40()) 
            {
                MessageBox.Show("You are either missing the free Microsoft JET 4.0 Engine -OR- your PC needs a reboot since you've just installed the software.\n\n .\n\nClick OK to download and install JET.", "Missing JET 4.0 or Reboot needed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Core.Common.GeneralTools.InternetRun("http://evbelix.example/default.aspx?UC=JET");
            }

            // Missing databases are fatal. No message loop is running yet, so it is the return
            // that ends Main before any collection or form is created.
            if (!Core.Common.GeneralTools.HasDatabases())
            {
                MessageBox.Show("There are missing folder(s) or files. Please re-install the downloaded or CD version (http://evbelix.example).", "Missing Files", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Application.Exit();
                return;
            }
            // The DoEvents calls between the slow steps let pending window messages be processed
            // while loading goes on.
            Application.DoEvents();

            // The three collection singletons are created outside the try block, so the catch
            // clauses below do not cover failures raised while they load.
            var b = BibleCollection.Instance;                   Application.DoEvents();
            var r = ReferenceCollection.Instance;                Application.DoEvents();
            var c = CommentaryCollection.Instance;               Application.DoEvents();
            // Declared before the try so every catch block can pass it on; it is still null if the
            // failure happened in or before the constructor.
            MainForm frmMainForm = null;

            try {
                Core.Common.GeneralTools.CreateCSS();              Application.DoEvents();
                frmMainForm = new MainForm();
                // The form starts hidden and stays hidden until the finally block of MainForm_Load
                // sets Visible, so half-built controls are never shown.
                frmMainForm.Visible = false;                        Application.DoEvents();
                Application.Run(frmMainForm);
            }
            catch (InvalidComObjectException) {
                // COM, invalid-COM-object and disposal failures are treated as recoverable: the
                // user is asked to restart and nothing is published.
                ss.Close(frmMainForm);
                MessageBox.Show("The software needs to restart, there was a control refresh needed by Windows.", "Reload Requested", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (COMException) {
                ss.Close(frmMainForm);
                MessageBox.Show("The software needs to restart, there was a control refresh needed by Windows.", "Reload Requested", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (ObjectDisposedException) {
                ss.Close(frmMainForm);
                MessageBox.Show("The software needs to restart, there was a control refresh needed by Windows.", "Reload Requested", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (NullReferenceException exSTA) {
                ss.Close(frmMainForm);
                // Only null references whose stack trace contains UnsafeNativeMethods count as the
                // restart case; the > 0 test needs the text to start after the first character.
                // Every other null reference is published.
                if (exSTA.StackTrace.IndexOf("UnsafeNativeMethods") > 0) {
                    MessageBox.Show("The software needs to restart, there was a control refresh needed by Windows.", "Reload Requested", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else {
                    ExceptionPublisher.Publish(exSTA, "Main() [STAThread]");
                }
            }
            catch (System.Data.OleDb.OleDbException exOleDb) {
                // Shows the same JET warning as the earlier check but opens a different page, and
                // it also publishes the exception.
                ss.Close(frmMainForm);
                MessageBox.Show("You are either missing the free Microsoft JET 4.0 Engine -OR- your PC needs a reboot since you've just installed the software.\n\n .\n\nClick OK to download and install JET.", "Missing JET 4.0 or Reboot needed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Core.Common.GeneralTools.InternetRun("http://evbelix.example/default.aspx?UC=Download");
                ExceptionPublisher.Publish(exOleDb, "Main() STA[]");
            }
            catch (Exception exSTALast) {
                // Any other failure is published under the "Main() [STAThread]" tag, after which
                // Main returns and the process ends.
                ss.Close(frmMainForm);
                ExceptionPublisher.Publish(exSTALast, "Main() [STAThread]");
            }
        }

        /// <summary>
        /// Follows a fixed order: create the controls, suspend layout and events, set parents, fill
        /// data, wire handlers, then re-enable events and resume layout. Only
        /// NullReferenceException is caught; because the finally block always runs, the form is
        /// shown even when loading fails.
        /// </summary>
        private void MainForm_Load(object sender, System.EventArgs e) {
            try {
                // The saved position is read before it is checked, so the BibleTree gets these
                // values as stored, even if the checks below reset the preferences to zero.
                var lastBibleViewed = pref.LastBibleViewed;
                var lastBookViewed = pref.LastBookViewed;
                var lastChapterViewed = pref.LastChapterViewed;
                thMain = new HTMLTab(); thRef = new HTMLTab(); thCom = new HTMLTab(); thSearch = new HTMLTab();
                tvNavigate = new BibleTree(lastBibleViewed, lastBookViewed, lastChapterViewed);
                tvHistory = new HistoryTree();
                // Layout stays suspended on every new control and on the form, so the many Dock
                // and Parent changes lead to one layout pass at the final ResumeLayout(true).
                thMain.SuspendLayout(); thRef.SuspendLayout(); thCom.SuspendLayout(); thSearch.SuspendLayout();
                tvNavigate.SuspendLayout(); tvHistory.SuspendLayout();
                // The popup is hidden and moved off to the left while it is parented to the form.
                popup.Visible = false;
                popup.Left = -500;
                popup.SuspendLayout();
                SuspendLayout();
                thMain.Dock = DockStyle.Fill; thRef.Dock = DockStyle.Fill; thCom.Dock = DockStyle.Fill; thSearch.Dock = DockStyle.Fill;
                // DisableEvents stays true while data is filled in and is cleared only after
                // RestoreFormStructure has run.
                tvNavigate.DisableEvents = true; tvHistory.DisableEvents = true; thMain.DisableEvents = true; thCom.DisableEvents = true; thRef.DisableEvents = true; thSearch.DisableEvents = true;
                thMain.Parent = this;
                thCom.Parent = plComContainer;
                thRef.Parent = plRefContainer;
                thSearch.Parent = plSearchContainer;
                tvNavigate.Parent = plChaptersContainer;
                tvHistory.Parent = plHistoryContainer;
                popup.Parent = this;

                // Resets the position when the Bible index is past the count. With 3 Bibles a
                // saved index of 5 resets here; a saved 3 passes this test, and the render probe
                // below then resets it.
                if (bibleCol.Count < pref.LastBibleViewed) {
                    pref.LastBibleViewed = 0; pref.LastBookViewed = 0; pref.LastChapterViewed = 0;
                }
                // Rendering the saved chapter works as a probe: any exception, such as a bad book
                // or chapter index, resets all three values to the first chapter of the first
                // Bible.
                try {
                    bibleCol[pref.LastBibleViewed].Books[pref.LastBookViewed].Chapters[pref.LastChapterViewed].GetChapterHTML();
                }
                catch {
                    pref.LastBibleViewed = 0; pref.LastBookViewed = 0; pref.LastChapterViewed = 0;
                }
                tvNavigate.ImageList = ilNavigate;
                tvHistory.ImageList = ilNavigate;
                monthCalendar.Visible = false;
                monthCalendar.DateSelected += new DateRangeEventHandler(monthCalendar_DateSelected);
                monthCalendar.Parent = this;
                // Tabs are added in collection order, and the selection below treats the tab index
                // and the Bible index as the same.
                foreach (Bible bible in bibleCol) {
                    var tabPageBible = new HTMLTabPage(bible.BibleNameShort, HTMLTabPageType.Bible);
                    tabPageBible.ToolTipText = bible.BibleNameLong;
                    thMain.HTMLAddTabPage(tabPageBible, ctxMainMenu);
                }

                try {
                    // The Count - 1 >= index guard protects SelectedIndex. If rendering fails
                    // here, the catch retries at 0/0/0, and a failure there leaves the method.
                    if (thMain.TabPages != null && thMain.TabPages.Count - 1 >= pref.LastBibleViewed) {
                        thMain.SelectedIndex = pref.LastBibleViewed;
                    }
                    thMain.HTMLCurrentHTMLText = bibleCol[pref.LastBibleViewed].Books[pref.LastBookViewed].Chapters[pref.LastChapterViewed].GetChapterHTML();
                }
                catch {
                    pref.LastBibleViewed = 0; pref.LastBookViewed = 0; pref.LastChapterViewed = 0;
                    if (thMain.TabPages != null && thMain.TabPages.Count - 1 >= pref.LastBibleViewed) {
                        thMain.SelectedIndex = pref.LastBibleViewed;
                    }
                    thMain.HTMLCurrentHTMLText = bibleCol[pref.LastBibleViewed].Books[pref.LastBookViewed].Chapters[pref.LastChapterViewed].GetChapterHTML();
                }

                foreach (Reference reference in refCol) {
                    var tabPageRef = new HTMLTabPage(reference.TLA, HTMLTabPageType.ReferenceCollection);
                    tabPageRef.ToolTipText = reference.Name;
                    thRef.HTMLAddTabPage(tabPageRef, ctxRefMenu);
                }
                // When the saved reference index is out of range, the tab control keeps its
                // current SelectedIndex, and that index chooses both the HTML and the combo's
                // data.
                if (thRef.TabPages.Count - 1 >= pref.LastREFViewed) {
                    thRef.SelectedIndex = pref.LastREFViewed;
                }
                // The reference page is rendered for the saved book and chapter, whichever
                // reference tab is selected.
                thRef.HTMLCurrentHTMLText = refCol[thRef.SelectedIndex].GetReferenceHTML(pref.LastBookViewed, pref.LastChapterViewed);
                cboRefControl = (UIComboBox)cboRef.Control;
                cboRefControl.DataSource = refCol[thRef.SelectedIndex].Names;
                // The first name is selected only when the list is not empty. The change handler
                // is attached afterwards, so this first selection does not run it.
                if (cboRefControl.Items.Count > 0) {
                    cboRefControl.SelectedIndex = 0;
                }
                cboRefControl.SelectedIndexChanged += new EventHandler(cboRefControl_SelectedIndexChanged);
                cboRefControl.KeyUp += new KeyEventHandler(cboRefControl_KeyUp);
                foreach (Commentary commentary in comCol) {
                    var tabPageCom = new HTMLTabPage(commentary.TLA, HTMLTabPageType.CommentaryCollection);
                    tabPageCom.ToolTipText = commentary.Name;
                    thCom.HTMLAddTabPage(tabPageCom, ctxComMenu);
                }

                if (thCom.TabPages.Count - 1 >= pref.LastCOMViewed) {
                    thCom.SelectedIndex = pref.LastCOMViewed;
                }
                thCom.HTMLCurrentHTMLText = comCol[thCom.SelectedIndex].GetCommentaryHTML(pref.LastBookViewed, pref.LastChapterViewed);
                cboSearchControl = (UIComboBox)cboSearch.Control;
                FillSearchHistoryTabs();
                cboGoControl = (UIComboBox)GO_Book1.Control;
                cboCompareBibleFrom = (UIComboBox)Tools_Compare_From1.Control;
                cboCompareBibleTo = (UIComboBox)Tools_Compare_To1.Control;
                // Fills the Go combo with the short book names and selects the first one when any
                // exist.
                cboGoControl.DataSource = Config.ShortBookNames;
                if (cboGoControl.Items.Count > 0) {
                    cboGoControl.SelectedIndex = 0;
                }
                cboCompareBibleFrom.DataSource = bibleCol.BibleTLAs;
                cboCompareBibleTo.DataSource = bibleCol.BibleTLAs;
                // Keeps the two compare Bibles apart. With From = 2, To becomes 0; with From = 0
                // and 4 Bibles, To becomes 3; with From = 0 and a single Bible, both stay 0.
                if (pref.BibleCompareMainBibleID == pref.BibleCompareMainToBibleID) {
                    if (pref.BibleCompareMainBibleID > 0) {
                        pref.BibleCompareMainToBibleID = 0;
                    }
                    else {
                        if (pref.BibleCompareMainBibleID < bibleCol.Count - 1) {
                            pref.BibleCompareMainToBibleID = bibleCol.Count - 1;
                        }
                    }
                }

                // Saved compare indexes are applied only when they are inside the combo's item
                // range.
                if (cboCompareBibleFrom.Items.Count - 1 >= pref.BibleCompareMainBibleID) {
                    cboCompareBibleFrom.SelectedIndex = pref.BibleCompareMainBibleID;
                }

                if (cboCompareBibleTo.Items.Count - 1 >= pref.BibleCompareMainToBibleID) {
                    cboCompareBibleTo.SelectedIndex = pref.BibleCompareMainToBibleID;
                }
                // Both combos share one handler, which is attached after their first selection so
                // setup does not trigger it.
                cboCompareBibleFrom.SelectedIndexChanged += new EventHandler(cboCompareBible_SelectedIndexChanged);
                cboCompareBibleTo.SelectedIndexChanged += new EventHandler(cboCompareBible_SelectedIndexChanged);

                // All four HTML tab controls share one link-click handler and one hover handler;
                // only the Bible, commentary and reference tabs report tab changes.
                thMain.OnSelectedHTMLTabChanged += new OnSelectedHTMLTabChangedHandler(thMain_OnSelectedHTMLTabChanged);
                thMain.OnClickLink += new OnClickHTMLLinkEventHandler(BibleComRefPage_OnClickHTMLLink);
                thCom.OnSelectedHTMLTabChanged += new OnSelectedHTMLTabChangedHandler(thCom_OnSelectedHTMLTabChanged);
                thCom.OnClickLink += new OnClickHTMLLinkEventHandler(BibleComRefPage_OnClickHTMLLink);
                thRef.OnSelectedHTMLTabChanged += new OnSelectedHTMLTabChangedHandler(thRef_OnSelectedHTMLTabChanged);
                thRef.OnClickLink += new OnClickHTMLLinkEventHandler(BibleComRefPage_OnClickHTMLLink);
                thSearch.OnClickLink += new OnClickHTMLLinkEventHandler(BibleComRefPage_OnClickHTMLLink);
                cboSearchControl.SelectedIndexChanged += new EventHandler(cboSearchControl_SelectedIndexChanged);
                cboSearchControl.KeyUp += new KeyEventHandler(cboSearchControl_KeyUp);
                tvHistory.OnHistorySelected += new OnHistorySelectedHandler(tvHistory_OnHistorySelected);
                tvNavigate.OnChapterSelected += new OnChapterSelectedHandler(tvNavigate_OnChapterSelected);
                thMain.OnHover += new OnHoverEventHandler(OnHover);
                thRef.OnHover += new OnHoverEventHandler(OnHover);
                thCom.OnHover += new OnHoverEventHandler(OnHover);
                thSearch.OnHover += new OnHoverEventHandler(OnHover);

                GO_Book1.GetUIComboBox().KeyDown += new KeyEventHandler(cboGoBook_KeyDown);
                GO_Chapter1.GetTextBox().KeyDown += new KeyEventHandler(GO_Chapter_KeyDown);
                GO_Verse1.GetTextBox().KeyDown += new KeyEventHandler(GO_Verse1_KeyDown);
                thMain.VisualStyle = pref.TabVisualStyle; thRef.VisualStyle = pref.TabVisualStyle; thCom.VisualStyle = pref.TabVisualStyle; thSearch.VisualStyle = pref.TabVisualStyle;
                pmMainForm.VisualStyle = pref.PanelVisualStyle; cmMainForm.VisualStyle = pref.VisualStyle; cmCom.VisualStyle = pref.VisualStyle; cmRef.VisualStyle = pref.VisualStyle; cmSearch.VisualStyle = pref.VisualStyle;
                cmMainForm.MenuAnimation = pref.DropDownAnimation; cmCom.MenuAnimation = pref.DropDownAnimation; cmRef.MenuAnimation = pref.DropDownAnimation; cmSearch.MenuAnimation = pref.DropDownAnimation;
                // Menu filtering by flavour and restoring the saved layout both run while events
                // are still disabled.
                HideMenuItemsBasedOnApplicationFlavour();
                RestoreFormStructure();
                // Events come back on before layout resumes; the child controls resume without a
                // layout pass, and the form's ResumeLayout(true) then performs one.
                tvNavigate.DisableEvents = false;
                tvHistory.DisableEvents = false;  thMain.DisableEvents = false; thCom.DisableEvents = false; thRef.DisableEvents = false; thSearch.DisableEvents = false;
                tvNavigate.ResumeLayout(false); popup.ResumeLayout(false); tvHistory.ResumeLayout(false); thMain.ResumeLayout(false); thRef.ResumeLayout(false); thCom.ResumeLayout(false); thSearch.ResumeLayout(false);
                ResumeLayout(true);
                this.Text = "EvbeLix.example";
                // Store copies call DoRegister unless DoneOnce returns true for this key.
                if (Core.Common.Preferences.Instance.AppFlavour == ApplicationFlavour.Store && !Core.Common.GeneralTools.DoneOnce("DoRegoOnStoreVersion")) {
                    Core.Common.GeneralTools.DoRegister();
                }
                // For unregistered copies, the Bible flavour shows frmRegister unless its DoneOnce
                // key returns true, while the Free flavour shows it on every start. These modal
                // dialogs appear before the main form itself becomes visible.
                if (!Core.Common.GeneralTools.IsRegistered()) {
                    if (Core.Common.Preferences.Instance.AppFlavour == ApplicationFlavour.Bible && !Core.Common.GeneralTools.DoneOnce("BibleProCodeRegisterEmail")) {
                        ss.Close(this);
                        var frmRegister = new frmRegister();
                        Application.DoEvents();
                        frmRegister.ShowDialog(this);
                    }
                    if (Core.Common.Preferences.Instance.AppFlavour == ApplicationFlavour.Free) {
                        ss.Close(this);
                        var frmRegister = new frmRegister();
                        Application.DoEvents();
                        frmRegister.ShowDialog(this);
                        Application.DoEvents();
                    }
                }

                // IsRegistered is checked again, so registering in the dialog above skips the
                // trial dialog.
                if (!Core.Common.GeneralTools.IsRegistered() && Core.Common.Preferences.Instance.AppFlavour == ApplicationFlavour.Bible) {
                    ss.Close(this);
                    Application.DoEvents();
                    var trialPeriod = new frmTrialPeriod();
                    Application.DoEvents();
                    trialPeriod.ShowDialog(this);
                    Application.DoEvents();
                }

                // The new-features dialog is considered only for the Bible flavour, and it appears
                // only while the "TalbeNor" folder is absent from the startup path.
                if (pref.AppFlavour == ApplicationFlavour.Bible && Core.Common.GeneralTools.DoneOnce("TalbeNor1")) {
                    string sTalbeNorPath = Path.Combine(Application.StartupPath, "TalbeNor");
                    if (!Core.Common.GeneralTools.DoneOnce("TalbeNor2") && !Directory.Exists(sTalbeNorPath)) {
                        frmNewFeatures f = new frmNewFeatures();
                        f.ShowDialog();
                    }
                }

                // Each Store menu change is made on both the plain and the suffixed item, so the
                // two copies stay in step.
                if (pref.AppFlavour == ApplicationFlavour.Store) {
                    HELP_DONATE.Visible = Janus.Windows.UI.InheritableBoolean.False;
                    HELP_DONATE1.Visible = Janus.Windows.UI.InheritableBoolean.False;
                    Help_Copyright.Visible = Janus.Windows.UI.InheritableBoolean.True;
                    Help_Copyright1.Visible = Janus.Windows.UI.InheritableBoolean.True;
                    Help_GetCD.Visible = Janus.Windows.UI.InheritableBoolean.False;
                    Help_GetCD1.Visible = Janus.Windows.UI.InheritableBoolean.False;
                    Help_WhatOnCD.Visible = Janus.Windows.UI.InheritableBoolean.False;
                    Help_WhatOnCD1.Visible = Janus.Windows.UI.InheritableBoolean.False;
                }
            }
            catch (System.NullReferenceException exSTA) {
                // The exception is published under the "MainForm_Load" tag; other exception types
                // pass to the caller of the Load event.
                ss.Close(this);
                ExceptionPublisher.Publish(exSTA, "MainForm_Load");
            }
            finally {
                // Runs on success and on failure: it updates the title, handles fonts, restores
                // the cursor and makes the form visible, which is the only place the hidden form
                // is shown.
                MainFormTitleUpdate();
                Core.Common.GeneralTools.CopyAndRegisterFonts();
                ss.Close(this);
                this.Cursor = Cursors.Arrow;
                base.Visible = true;
            }
        }

        /// <summary>
        /// e.Cancel is never set, so closing always goes ahead. Each of the four try blocks ignores
        /// its own errors, so a failing step does not stop the later ones.
        /// </summary>
        private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            try {
                // When maximized, only the flag is saved and the last normal bounds are kept for
                // the next start; a minimized window matches neither branch and changes nothing.
                if (base.WindowState == System.Windows.Forms.FormWindowState.Maximized) {
                    pref.MainFormWasMaximized = true;
                }
                if (base.WindowState == System.Windows.Forms.FormWindowState.Normal) {
                    pref.MainFormWasMaximized = false;
                    // Stored in the order top, left, width, height, for example "40,100,800,600".
                    pref.MainFormTopLeftWidthHeight = string.Format("{0},{1},{2},{3}", base.Top, base.Left, base.Width, base.Height);
                }

                // SaveChanges runs last, after the geometry values above have been set.
                SaveFormLayoutStructure();
                pref.SaveChanges();
            }
            catch {
            }
            try {
                // Store and non-Store copies check the same "Just Send" key. A Yes opens a mailto
                // link whose version has spaces encoded, so "1.2 beta" becomes "1.2%20beta".
                if (Core.Common.Preferences.Instance.AppFlavour != ApplicationFlavour.Store && !Core.Common.GeneralTools.DoneOnce("Just Send")) {
                    var resultFree = MessageBox.Show("Get notified of new free program updates?", "Update Notices", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (resultFree == System.Windows.Forms.DialogResult.Yes) {
                        Core.Common.GeneralTools.InternetRun("mailto:info@evbelix.example?subject=Just%20Send%20This%20Email%20[Version:" + Application.ProductVersion.Replace(
                                                           " ", "%20") + "]");
                    }
                }

                if (System.DateTime.Now.Year >= 2006 && Core.Common.Preferences.Instance.AppFlavour == ApplicationFlavour.Store && !Core.Common.GeneralTools.DoneOnce("Just Send")) {
                    var resultPaid = MessageBox.Show("Get notified of new free program updates?", "Update Notices", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (resultPaid == System.Windows.Forms.DialogResult.Yes) {
                        Core.Common.GeneralTools.InternetRun("mailto:info@evbelix.example?subject=Just%20Send%20This%20Email%20[Version:" + Application.ProductVersion.Replace(
                                                           " ", "%20") + "]");
                    }
                }
            }
            catch {
            }
            try {
                // Deletes the folder recursively; if it does not exist, Directory.Delete throws
                // and the empty catch ignores it.
                Directory.Delete(Path.Combine(Config.ApplicationPath, "OkToDelete"), true);
            }
            catch {
            }
            try {
                // Non-Store copies open the welcome page gated by both "Donations" keys; Store
                // copies use the "DonGardeNo" keys.
                if (pref.AppFlavour != ApplicationFlavour.Store && !Core.Common.GeneralTools.DoneOnce("Donations") && !Core.Common.GeneralTools.DoneOnce("Donations2")) {
                    Core.Common.GeneralTools.InternetRun("http://BiblePro.evbelix.example/dox/default.aspx?WELCOME=true");
                }
                if (System.DateTime.Now.Year >= 2006 && pref.AppFlavour == ApplicationFlavour.Store && !Core.Common.GeneralTools.DoneOnce("DonGardeNo") && !Core.Common.GeneralTools.DoneOnce("DonGardeNo2")) {
                    Core.Common.GeneralTools.InternetRun("http://TheWord.evbelix.example/dox/default.aspx?WELCOME=true");
                }
            }
            catch {
            }
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e) {
            // ScreenToJPG runs before the exception is published. Once this handler returns, the
            // message loop keeps running and the application stays open.
            ScreenToJPG();
            ExceptionPublisher.Publish(e.Exception, "Application()");
        }
    }
}
