/*
 * Renders the rows of a DataGridView onto the pages of a PrintDocument that is shown through a
 * preview dialog. Each page gets a centered title, a device-name and date line, boxed column
 * headers, boxed cells and a page-number footer. Each PrintPage callback draws the header pieces,
 * then printGridView lays out as many rows as fit, then the footer is drawn. State carries over
 * between callbacks in fields: _printY is the running vertical position, _colWidthList holds
 * column widths measured once per run, and _lastPageRowIndex tells the next page which row to
 * resume at. When every row has been counted, or a page is cancelled, the paging fields are reset
 * so the next preview or print starts again from the first row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Resources;

namespace QuadaNix
{
    /// <summary>
    /// HeaderText is read on every page, so set it before calling Print; after construction, Print
    /// is the only entry point.
    /// </summary>
    public class DataGridViewPrinter
    {
        /// <summary>
        /// Supplies the localized strings lblDev, lblDate and lblNO from the resources of the
        /// FrmPrintSet form type.
        /// </summary>
        private ResourceManager m_R = new ResourceManager(typeof(ObdaVik.WinForm.SolutionForms.FrmPrintSet));

        /// <summary>
        /// Decimal places per value column, offset by two grid columns: entry 0 applies to grid
        /// column 2, entry 1 to column 3, and so on.
        /// </summary>
        private List<int> Decimals = new List<int>();
        /// <summary>
        /// Per value column, true selects scientific format E1 instead of fixed decimals; indexed
        /// like Decimals, offset by two grid columns.
        /// </summary>
        private List<bool> VAC = new List<bool>();
        private DataGridView _gv;
        private string _headerText;
        private PrintDocument _printer;
        private EnhancedPrintPreviewDialog _preview;
        private PageSetupDialog pagesetupdialog;
        /// <summary>
        /// Passed to DateTime.ToString for the date on the device/date line.
        /// </summary>
        private string _dateTimeFormat = string.Empty;
        #region Text Paint Variables
        /// <summary>
        /// Scratch text shared by the header, footer and grid drawing; it holds whatever was drawn
        /// last.
        /// </summary>
        private string _printString = "";
        /// <summary>
        /// Pages printed in the current run; PrintPage increments it before the footer reads it, so
        /// the first page shows 1.
        /// </summary>
        private int _currentPageIndex = 0;
        /// <summary>
        /// One-based count of rows passed through the row loop; it reaches RowCount + 1 once every
        /// row, including the new-row placeholder, is done.
        /// </summary>
        private int _prinRowCount = 1;
        /// <summary>
        /// Index of the first row to draw on the next page, set when a row does not fit.
        /// </summary>
        private int _lastPageRowIndex = 0;
        /// <summary>
        /// Number of visible columns, counted while widths are measured; the spare width is divided
        /// by it.
        /// </summary>
        private int _colCountPrint = 0;
        /// <summary>
        /// Printed width of each visible column, keyed by grid column index and including its share
        /// of spare width. The reset only clears _colWidthFinished, so the next measurement
        /// compares against the widths already stored here.
        /// </summary>
        private Dictionary<int, float> _colWidthList = new Dictionary<int, float>();
        /// <summary>
        /// True once widths are computed, so later pages of the same run reuse them.
        /// </summary>
        private bool _colWidthFinished = false;
        private Font _printFont;
        /// <summary>
        /// Running y position in page units; each drawing step starts here and advances it.
        /// </summary>
        private float _printY = 0;
        #endregion
        /// <summary>
        /// Gets or sets header text
        /// </summary>
        public string HeaderText { get { return _headerText; } set { _headerText = value; } }
        /// <summary>
        /// The handler returns a y position, but PrintPage discards the returned value.
        /// </summary>
        public delegate float PrintHeaderFooterEventHandler(PrintPageEventArgs e);
        /// <summary>
        /// Occurs on printing header , set printY value 
        /// if printY = 0 then there is no header
        /// </summary>
        public event PrintHeaderFooterEventHandler OnPrintHeader;
        /// <summary>
        /// Occurs on printing footer , set printY value 
        /// if printY = 0 then there is no footer
        /// </summary>
        public event PrintHeaderFooterEventHandler OnPrintFooter;
        /// <summary>
        /// Constructor for the DataGridPrinter Class
        /// </summary>
        /// <param name="gv">DataGridView To Print</param>
        /// <param name="ListDecimals">Decimal places of each value column</param>
        /// <param name="_VAC">Whether each value column is printed in scientific notation</param>
        /// <param name="dateTimeFormat">Format of the printed date</param>
        public DataGridViewPrinter(DataGridView gv, List<int> ListDecimals, List<bool> _VAC, string dateTimeFormat)
        {
            _gv = gv;
            // Both lists are kept by reference as given.
            VAC = _VAC;
            Decimals = ListDecimals;
            // The built-in title and footer handlers are subscribed here, so the null checks in
            // PrintPage pass unless these handlers are removed again.
            OnPrintHeader += new PrintHeaderFooterEventHandler(DataGridViewPrinter_OnPrintHeader);
            OnPrintFooter += new PrintHeaderFooterEventHandler(DataGridViewPrinter_OnPrintFooter);
            _printer = new PrintDocument();
            //system print set dialog
            pagesetupdialog = new System.Windows.Forms.PageSetupDialog();
            //set the pagesetupdialog 's "document" as the printer instance 
            //which will used to specify the paper size
            pagesetupdialog.Document = _printer;
            _preview = new EnhancedPrintPreviewDialog();
            _preview.Document = _printer;
            // StandardPrintController renders pages without the printing-progress dialog.
            _preview.Document.PrintController = new StandardPrintController();
            _preview.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            // All page drawing happens in _printer_PrintPage, which the PrintDocument calls once
            // per page while HasMorePages is set.
            _printer.PrintPage += new PrintPageEventHandler(_printer_PrintPage);
            _dateTimeFormat = dateTimeFormat;
        }
        /// <summary>
        /// PrintDocument On Print Header
        /// </summary>
        /// <param name="e">PrintPageEventArgs e</param>
        /// <returns>printY value</returns>
        private float DataGridViewPrinter_OnPrintHeader(PrintPageEventArgs e)
        {
            // The title sits at the top margin in the grid font, 2 points larger and bold, and is
            // centered as Left + (Width - textWidth) / 2; for example, left 100, width 650 and
            // text 250 give x = 300.
            _printY = e.MarginBounds.Top;
            _printString = _headerText;
            _printFont = new Font(_gv.Font.FontFamily, _gv.Font.Size + 2, FontStyle.Bold);
            //measure the width of print String , and then print it in center
            e.Graphics.DrawString(_printString, _printFont, Brushes.Black,
                e.MarginBounds.Left + (e.MarginBounds.Width -
                    e.Graphics.MeasureString(_printString, _printFont).Width) * .5f,
                    _printY);
            // PrintPage ignores this value and takes the y from printer_OnPrintHeader instead.
            return _printY;
        }
        /// <summary>
        /// PrintDocument On Print Footer
        /// </summary>
        /// <param name="e">PrintPageEventArgs e</param>
        /// <returns>printY value</returns>
        private float DataGridViewPrinter_OnPrintFooter(PrintPageEventArgs e)
        {
            // Rule along the bottom margin, separating the grid area from the page number.
            e.Graphics.DrawLine(new Pen(Brushes.Black),
                e.MarginBounds.Left, e.MarginBounds.Bottom,
                e.MarginBounds.Right, e.MarginBounds.Bottom);
            _printString = _currentPageIndex.ToString();
            _printFont = _gv.Font;
            // The number is placed one text height below the bottom margin, outside the area the
            // grid uses.
            _printY = e.MarginBounds.Bottom + e.Graphics.MeasureString(_printString, _printFont).Height;
            e.Graphics.DrawString(_printString, _printFont, Brushes.Black,
                e.MarginBounds.Left + (e.MarginBounds.Width -
                    e.Graphics.MeasureString(_printString, _printFont).Width) * .5f,
                    _printY);
            return _printY;
        }

        private float printer_OnPrintHeader(PrintPageEventArgs e)
        {
            Font captionFont = new Font("Arial", 9);
            string devname = m_R.GetString("lblDev");
            string date = m_R.GetString("lblDate") + DateTime.Now.ToString(_dateTimeFormat);
            
            e.Graphics.DrawString(devname, captionFont, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top + 100);
            // Right alignment subtracts the measured width of the date text from the right margin.
            e.Graphics.DrawString(date, captionFont, Brushes.Black, e.MarginBounds.Right- e.Graphics.MeasureString(date, captionFont).Width, e.MarginBounds.Top + 100);
            return e.MarginBounds.Top + 100;
        }

        /// <summary>
        /// Per-page callback: header first, then the grid from _lastPageRowIndex, then the footer.
        /// printGridView sets HasMorePages when rows remain.
        /// </summary>
        void _printer_PrintPage(object sender, PrintPageEventArgs e)
        {
            _printY = e.MarginBounds.Top;
            _printFont = _gv.Font;
            if (OnPrintHeader != null)
            {
                OnPrintHeader(e);
                // The title handler has already drawn at the top margin; _printY is replaced by
                // the device/date line position, and a two-line gap follows.
                _printY = printer_OnPrintHeader(e);
                //add spacing below headertext and its prev element's(default 6)
                _printY += e.Graphics.MeasureString("aa", _printFont).Height * 2;
            }
            // With no rows at all, the grid and its column headers are skipped and only the header
            // and footer appear.
            if (_gv.Rows.Count > 0)
            {
                printGridView(e);
            }
            //here , we use the _currentPageIndex + 1 to display current printing page
            //for example , now is printing the first page
            //_currentPageIndex's default value is 0 , 
            //this is the time when we should display the page one ,not the page zero.
            //so ,we have to plus one. that is : 0 + 1 = 1
            _currentPageIndex++;
            // Draws the rule and the page number just incremented above.
            if (OnPrintFooter != null) OnPrintFooter(e);
            //solving the problem of - printing twice
            if (e.Cancel)
            {
                // A cancelled page resets paging, so the next run starts at page zero and row zero
                // with widths recomputed.
                _currentPageIndex = 0;
                _lastPageRowIndex = 0;
                _colCountPrint = 0;
                _colWidthFinished = false;
                _prinRowCount = 1;
            }
            //auto clear all messages after print
            if (_prinRowCount == _gv.RowCount + 1)
            {
                // Every row has been counted, so paging is reset; after the preview has rendered
                // all pages, printing from the dialog renders them again from the first row.
                _currentPageIndex = 0;
                _lastPageRowIndex = 0;
                _colCountPrint = 0;
                _colWidthFinished = false;
                _prinRowCount = 1;
            }
        }
        #region Public Digitting pagecount
        /// <summary>
        /// this method will preview , and then the document may be print if user check it
        /// </summary>
        public void Print()
        {
            //assert when printer is null
            System.Diagnostics.Debug.Assert(_printer != null, "Printer Is Null");
            // A failure while opening the preview is rethrown as a plain Exception whose message
            // is prefixed with "printer error."; only the caught exception's message is carried
            // over.
            try
            {
                // The preview hides its own printer and page setting buttons and opens at 100%
                // zoom.
                _preview.ShowPrinterSettingsButton = false;
                _preview.ShowPageSettingsButton = false;
                _preview.ShowPrinterSettingsBeforePrint = true;
                _preview.PrintPreviewControl.Zoom = 1.0;
                // Modal: pages are rendered through _printer_PrintPage while the dialog is shown,
                // and this call returns when it closes.
                _preview.ShowDialog();
            }
            catch (Exception e) { throw new Exception("printer error." + e.Message); }
        }
        #endregion
        #region Real Printing Parts
        /// <summary>
        /// Print the DataGridView
        /// </summary>
        /// <param name="e">PrintPageEventArgs in printPage event</param>
        private void printGridView(PrintPageEventArgs e)
        {
            #region reset environment and calculate the column width
            _printFont = _gv.Font;
            // y where a one-line header row would end. If even that reaches the bottom margin,
            // this page gets no grid and the next page tries again.
            float headerHeight = _printY + e.Graphics.MeasureString("aa", _printFont).Height ;

            //if overflow the MarginBounds then print to next page
            if (headerHeight >= e.MarginBounds.Bottom)
            {
                e.HasMorePages = true;
                return;
            }
            // Widths are measured only on the first page of a run, from the content of every row.
            if (!_colWidthFinished)
            {
                foreach (DataGridViewRow gvr in _gv.Rows)
                {//get the max width of current column
                    // The new-row placeholder is skipped so its empty cells do not count.
                    if (gvr.IsNewRow) continue;
                    float width = 0;
                    Dictionary<int, float> colLen = new Dictionary<int, float>();
                    // Reset for each row, so after the loop it equals the number of visible
                    // columns.
                    _colCountPrint = 0;
                    foreach (DataGridViewColumn gvc in _gv.Columns)
                    {//generate this rows' width
                        if (!gvc.Visible)
                            continue;
                        else
                            _colCountPrint++;
                        // Image columns use the image's pixel width, or 0 when the cell holds no
                        // Image.
                        if (gvc is DataGridViewImageColumn)
                        {
                            Image img = gvr.Cells[gvc.Index].Value as Image;
                            int imgWidth = img != null ? img.Width : 0;
                            colLen.Add(gvc.Index, imgWidth);
                            width += imgWidth;
                        }
                        else
                        {
                            // Null cells are measured as a single "a" so the column keeps a
                            // minimal width.
                            string value = "a";
                            object objValue = gvr.Cells[gvc.Index].Value;
                            if (objValue != null)
                            {
                                value = objValue.ToString();
                            }
                            float size = e.Graphics.MeasureString(value, _printFont).Width;
                            colLen.Add(gvc.Index, size);
                            width += size;
                        }
                    }

                    // Rows wider than the margin are left out of the maxima so that one long row
                    // does not widen every column; their cells wrap when drawn.
                    if (width > e.MarginBounds.Width) continue;
                    //get max width of each column to _colWidthList        
                    for (int index = 0; index < _gv.Columns.Count; index++)
                    {
                        // Keep the widest cell seen so far for each column.
                        if (colLen.ContainsKey(index))
                        {
                            float cellWidth = colLen[index];
                            if (_colWidthList.ContainsKey(index))
                            {
                                float value = _colWidthList[index];
                                if (cellWidth > value) _colWidthList[index] = cellWidth;
                            }
                            else { _colWidthList.Add(index, cellWidth); }
                        }
                    }
                }
                //get width of all( colum width + each column length)
                float origWidth = 0;
                // The sum of the per-column maxima is the natural table width before padding.
                foreach (KeyValuePair<int, float> width in _colWidthList)
                    origWidth += width.Value;
                //get the extra width
                float extraWidth = e.MarginBounds.Width - origWidth;
                //the average of extra length
                float avgWidth = extraWidth / _colCountPrint;
                //modify each column with the average of extraWidth
                for (int index = 0; index < _gv.Columns.Count; index++)
                {
                    // Spare width is split evenly among visible columns: a margin width of 700
                    // with maxima 100, 150 and 250 leaves 200, so each column gains about 66.7 and
                    // the total is 700. If the maxima exceed the margin, the share is negative and
                    // the columns shrink.
                    if (_gv.Columns[index].Visible)
                    {
                        if (_colWidthList.ContainsKey(index))
                        {
                            float value = _colWidthList[index];
                            value += avgWidth;
                            _colWidthList[index] = value;
                        }
                        else
                            _colWidthList.Add(index, avgWidth);
                    }
                }
                // Later pages skip measurement until PrintPage clears this flag.
                _colWidthFinished = true;
            }

            //vars for paging
            int maxRowCount = 1;
            float height = 0f;
            float left = e.MarginBounds.Left;
            //print column text and get the page needed rows
            float _top = _printY;
            // Header row: each visible header is drawn at the running left edge, and maxRowCount
            // tracks the tallest wrapped header in lines.
            foreach (DataGridViewColumn gvc in _gv.Columns)
            {
                if (!gvc.Visible)
                    continue;
                else
                {
                    // A header text of "ID" is printed as the localized lblNO label.
                    if (gvc.HeaderText == "ID")
                        _printString = m_R.GetString("lblNO");
                    else
                        _printString = gvc.HeaderText;
                }
                _top = _printY;
                float size = e.Graphics.MeasureString(_printString, _printFont).Width;
                // Wrapping splits by character count: chars per line = floor(column width / width
                // of "a"), at least 1. A 60-wide column with a 7-wide "a" takes 8 chars, so a
                // 20-char header prints as lines of 8, 8 and 4.
                if (size > _colWidthList[gvc.Index])
                {
                    int maxRowPerCell = 0;
                    int count = (int)Math.Floor(_colWidthList[gvc.Index] / e.Graphics.MeasureString("a", _printFont).Width);
                    if (count == 0) count = 1;
                    while (_printString.Length > 0)
                    {
                        maxRowPerCell++;
                        string tmp = _printString.Substring(0, (count > _printString.Length ? _printString.Length : count));
                        e.Graphics.DrawString(tmp, _printFont, Brushes.Black, left, _top);
                        _printString = _printString.Substring(tmp.Length);
                        // Header lines step down by the height of a CJK sample character.
                        _top += e.Graphics.MeasureString("正", _printFont).Height;
                    }
                    if (maxRowPerCell > maxRowCount)
                        maxRowCount = maxRowPerCell;
                    left += _colWidthList[gvc.Index];
                }
                else
                {
                    e.Graphics.DrawString(_printString, _printFont, Brushes.Black, left, _top);
                    left += _colWidthList[gvc.Index];
                }

            }
            // All header boxes share the height of the tallest wrapped header.
            height = e.Graphics.MeasureString("正", _printFont).Height * maxRowCount;
            //set left and top
            left = e.MarginBounds.Left;
            _top = _printY;
            //draw column rectangle
            foreach (DataGridViewColumn gvc in _gv.Columns)
            {
                if (!gvc.Visible)
                    continue;
                else
                {
                    // Boxes start 2 units above the text so the top rule clears the glyphs.
                    e.Graphics.DrawRectangle(new Pen(Brushes.Black), left, _top-2, _colWidthList[gvc.Index], height);
                    left += _colWidthList[gvc.Index];
                }
            }
            _printY += height;

            // Resumes at _lastPageRowIndex; the column headers above are redrawn on every page.
            for (int index = _lastPageRowIndex; index < _gv.Rows.Count; index++)
            {
                left = e.MarginBounds.Left;
                maxRowCount = 1;
                height = 0f;
                int imageHeight = 0;
                foreach (DataGridViewColumn gvc in _gv.Columns)
                {
                    if (!gvc.Visible)
                        continue;
                    else
                    {
                        _top = _printY;
                        // The new-row placeholder draws nothing but still gets a one-line box and
                        // counts toward _prinRowCount.
                        DataGridViewRow _curRow = _gv.Rows[index];
                        if (_curRow.IsNewRow)
                            continue;
                        if (gvc is DataGridViewImageColumn)
                        {
                            Image img = _curRow.Cells[gvc.Index].Value as Image;
                            if (img != null)
                            {
                                // The image is drawn at the cell's top-left corner, and the
                                // tallest image's pixel height feeds the row height.
                                e.Graphics.DrawImage(img, left, _top);
                                //when there's no more height for a image,it should be drawn next page
                                imageHeight = img.Height > imageHeight ? img.Height : imageHeight;
                            }
                            left += _colWidthList[gvc.Index];
                        }
                        else
                        {
                            // Columns 0 and 1 print as raw text; VAC and Decimals apply only from
                            // column 2.
                            if (gvc.Index <= 1)
                                _printString = _curRow.Cells[gvc.Index].Value.ToString();
                            else
                            {
                                // With VAC true, 12345 prints as 1.2E+004; with VAC false and
                                // Decimals 2, 3.14159 prints as 3.14. float.Parse uses the current
                                // culture.
                                _printString = Convert.ToString(_curRow.Cells[gvc.Index].Value);
                                // The BREAK_AREA sentinel and empty cells print as "--".
                                if (_printString == Model.DB.DEF_VALUE.BREAK_AREA.ToString() || _printString == "")
                                {
                                    _printString = "--";
                                }
                                else if (VAC[gvc.Index - 2])
                                {
                                    if (_curRow.Cells[gvc.Index].Value == DBNull.Value)
                                    {
                                        _printString = "--";
                                    }
                                    else
                                        _printString = float.Parse(_curRow.Cells[gvc.Index].Value.ToString()).ToString("E1");
                                }
                                else
                                {
                                    if (_curRow.Cells[gvc.Index].Value == DBNull.Value)
                                    {
                                        _printString = "--";
                                    }
                                    else
                                        _printString = float.Parse(_curRow.Cells[gvc.Index].Value.ToString()).ToString("F" + Decimals[gvc.Index - 2].ToString());
                                }
                                // Also catches a formatted result whose text equals the sentinel.
                                if (_printString == Model.DB.DEF_VALUE.BREAK_AREA.ToString())
                                {
                                    _printString = "--";
                                }
                            }
                            float size = e.Graphics.MeasureString(_printString, _printFont).Width;
                            // Overlong cell text wraps with the same character-count rule as the
                            // headers.
                            if (size > _colWidthList[gvc.Index])
                            {
                                int maxRowPerCell = 0;
                                int count = (int)Math.Floor(_colWidthList[gvc.Index] / e.Graphics.MeasureString("a", _printFont).Width);
                                if (count == 0) count = 1;
                                while (_printString.Length > 0)
                                {
                                    maxRowPerCell++;
                                    string tmp = _printString.Substring(0, (count > _printString.Length ? _printString.Length : count));
                                    //next draw place
                                    if ((_top + e.Graphics.MeasureString("aa", _printFont).Height) > e.MarginBounds.Height)
                                    {
                                        // If the next line would pass y = MarginBounds.Height, the
                                        // partly drawn row is painted over in white from _printY
                                        // down and a closing rule is drawn at _printY.
                                        // _lastPageRowIndex keeps this row, so the next page draws
                                        // it whole.
                                        e.Graphics.FillRectangle(Brushes.White, e.MarginBounds.Left, _printY, e.MarginBounds.Width, e.MarginBounds.Height - _printY);
                                        e.Graphics.DrawLine(new Pen(Brushes.Black), e.MarginBounds.Left, _printY, e.MarginBounds.Right, _printY);
                                        e.HasMorePages = true;
                                        _currentPageIndex++;
                                        _lastPageRowIndex = index;
                                        return;
                                    }
                                    e.Graphics.DrawString(tmp, _printFont, Brushes.Black, left, _top);
                                    _printString = _printString.Substring(tmp.Length);
                                    // Wrapped cell lines step down by the height of "aa".
                                    _top += e.Graphics.MeasureString("aa", _printFont).Height;
                                }
                                if (maxRowPerCell > maxRowCount)
                                    maxRowCount = maxRowPerCell;
                                left = left + _colWidthList[gvc.Index];
                            }
                            else
                            {
                                // The same page-break check applies to cells that fit on one line.
                                if ((_top + e.Graphics.MeasureString("aa", _printFont).Height) > e.MarginBounds.Height)
                                {
                                    e.Graphics.FillRectangle(Brushes.White, e.MarginBounds.Left, _printY, e.MarginBounds.Width, e.MarginBounds.Height - _printY);
                                    e.Graphics.DrawLine(new Pen(Brushes.Black), e.MarginBounds.Left, _printY, e.MarginBounds.Right, _printY);
                                    e.HasMorePages = true;
                                    _lastPageRowIndex = index;
                                    return;
                                }
                                e.Graphics.DrawString(_printString, _printFont, Brushes.Black, left, _top);
                                left += _colWidthList[gvc.Index];
                            }
                        }

                    }
                }
                // Row height is the larger of wrapped lines × line height and the tallest image
                // height.
                height = e.Graphics.MeasureString("aa", _printFont).Height * maxRowCount;
                height = height > imageHeight ? height : imageHeight;
                //set left and top
                left = e.MarginBounds.Left;
                _top = _printY;
                //draw rectangle
                foreach (DataGridViewColumn gvc in _gv.Columns)
                {
                    if (!gvc.Visible)
                        continue;
                    else
                    {
                        // Every cell box in the row shares that height, starting 2 units above the
                        // text.
                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), left, _top - 2, _colWidthList[gvc.Index], height);
                        left += _colWidthList[gvc.Index];
                    }
                }
                _printY += height;
                // Counts the finished row; PrintPage compares this count with RowCount + 1 to
                // detect the end of the run.
                _prinRowCount++;
            }
            #endregion
        }
        #endregion
    }
}
