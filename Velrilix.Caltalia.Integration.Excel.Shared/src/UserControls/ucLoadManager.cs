/*
 * A paging bar with a page-size box, previous and next buttons around the page number, Load, and
 * an optional Refresh lookups box. Every button goes through OnLoadDataClicked, which checks the
 * page size and raises LoadDataClicked with the requested page. CurrentPage moves only if the
 * handler leaves PageLoaded true. The owner does the loading; this control only tracks which page
 * was last loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velrilix.Caltalia.Integration.Excel.Shared.UserControls
{
    /// <summary>
    /// Page size, the current page with previous and next, and Load; optionally "Refresh lookups".
    /// Each button asks its owner to load a page through LoadDataClicked.
    /// </summary>
    public class ucLoadManager : UserControl
    {
        private readonly Int32TextBox txtPageSize = new Int32TextBox { Name = "txtPageSize", Location = new Point(62, 3), Size = new Size(50, 20) };
        private readonly Button btnPrevious = new Button { Name = "btnPrevious", Text = "<", Location = new Point(118, 2), Size = new Size(24, 22), Enabled = false };
        private readonly Label lblPage = new Label { Name = "lblPage", Text = "1", Location = new Point(142, 6), Size = new Size(28, 16), TextAlign = ContentAlignment.TopCenter };
        private readonly Button btnNext = new Button { Name = "btnNext", Text = ">", Location = new Point(170, 2), Size = new Size(24, 22), Enabled = false };
        private readonly Button btnLoad = new Button { Name = "btnLoad", Text = "Load", Location = new Point(3, 26), Size = new Size(75, 22) };
        private readonly CheckBox chkRefreshLookups = new CheckBox { Name = "chkRefreshLookups", Text = "Refresh lookups", Location = new Point(84, 28), AutoSize = true, Checked = true };
        /// <summary>
        /// Starts at page 1; only CurrentPage's setter should change it, so the label and buttons
        /// stay in step.
        /// </summary>
        private int _currentPage = 1;

        public ucLoadManager() : this(false)
        {
        }

        public ucLoadManager(bool showRefreshLookups)
        {
            Size = new Size(231, 50);
            chkRefreshLookups.Visible = showRefreshLookups;
            Controls.AddRange(new Control[] { new Label { Text = "Page size:", Location = new Point(3, 6), AutoSize = true }, txtPageSize, btnPrevious, lblPage, btnNext, btnLoad, chkRefreshLookups });
            // Load asks for the current page again, < for the one before and > for the one after;
            // on page 3 they request 3, 2 and 4.
            btnLoad.Click += (sender, e) => OnLoadDataClicked(CurrentPage);
            btnPrevious.Click += (sender, e) => OnLoadDataClicked(CurrentPage - 1);
            btnNext.Click += (sender, e) => OnLoadDataClicked(CurrentPage + 1);
        }

        public event EventHandler<LoadDataEventArgs> LoadDataClicked;

        public int PageSize
        {
            get { return txtPageSize.Value; }
            set { txtPageSize.Value = value; }
        }

        /// <summary>The page last loaded, from 1; the Designers set 0: no page is loaded yet.</summary>
        public int CurrentPage
        {
            get { return _currentPage; }
            set
            {
                // Pages below 1 become 1, so setting 0 shows 1 with < disabled.
                _currentPage = Math.Max(1, value);
                lblPage.Text = _currentPage.ToString();
                btnPrevious.Enabled = _currentPage > 1;
                // Tests the raw value, so setting 0 (no page loaded yet) disables >, while any
                // page from 1 up enables it; no upper page limit is kept here.
                btnNext.Enabled = value >= 1;
            }
        }

        public void DisableRefreshLookups()
        {
            // Unticks and locks the box, so every later request sends RefreshLookups as false.
            chkRefreshLookups.Checked = false;
            chkRefreshLookups.Enabled = false;
        }

        /// <summary>Loads the current page again, as the Load button does.</summary>
        public void LoadClick()
        {
            btnLoad.PerformClick();
        }

        private void OnLoadDataClicked(int page)
        {
            // A page size of 0 or less is refused with a message, and no event is raised.
            if (PageSize < 1)
            {
                MessageBox.Show("Please enter a page size of at least 1", "Load Data", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // RefreshLookups is true when the box is hidden and otherwise follows its tick; the
            // page is raised to at least 1.
            var e = new LoadDataEventArgs(PageSize, Math.Max(1, page), !chkRefreshLookups.Visible || chkRefreshLookups.Checked);
            LoadDataClicked?.Invoke(this, e);
            // A handler that sets PageLoaded false leaves the page number as it was; one that
            // leaves it untouched, even by returning early, counts as loaded.
            if (e.PageLoaded)
                CurrentPage = e.Page;
        }
    }
}
