/*
 * Reads a conversion definition from one Excel sheet and turns it into a VACMod. ImportExcel loads
 * the sheet into a DataTable. It then passes the table to GetTableVAC when the first column header
 * is "table", and to GetLineVAC otherwise. Both layouts put the engineering high and low limits in
 * row 0, signal breakpoints in column 0 from row 1 on, and the units in the headers of columns 1
 * and 2. Any failure while reading or parsing the sheet returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;

namespace VACDLL2._0
{
    public class VacImporter
    {


        /// <summary>
        /// Turns every row after row 0 into a Formula. Column 1 holds the type code and columns 2
        /// to 5 hold coefficients A to D.
        /// </summary>
        public VACMod GetLineVAC(DataTable dt)
        {

            VACMod _VACMod = new VACMod();


            List<Formula> _Formula = new List<Formula>();
            _VACMod.IsTabel = false;

            _VACMod.SingalUnit = dt.Columns[1].ColumnName;
            _VACMod.ShowUnit = dt.Columns[2].ColumnName;

            _VACMod.VACHighLimit = float.Parse(dt.Rows[0][0].ToString());
            _VACMod.VACLowLimit = float.Parse(dt.Rows[0][1].ToString());

            // With no breakpoint rows, Rows[1] throws here. With a single breakpoint row, the high
            // and low signal limits are equal.
            _VACMod.SingalLowLimit = float.Parse(dt.Rows[1][0].ToString());
            int rowsCount = dt.Rows.Count - 1;
            _VACMod.SingalHighLimit = float.Parse(dt.Rows[rowsCount][0].ToString());


            int k = 1;
            for (int j = k; j < dt.Rows.Count; j++)
            {
                Formula _Formu = new Formula();
                // Divides by the signal span. For limits 4 and 20, a signal of 8 gives (8 - 4) /
                // 16 = 0.25. When the span is zero, a row at the limit gives NaN (0 / 0).
                _Formu.SingalValue = (float.Parse(dt.Rows[j][0].ToString()) - _VACMod.SingalLowLimit) / (_VACMod.SingalHighLimit - _VACMod.SingalLowLimit);
                _Formu.FormulaType = (FormulaType)int.Parse(dt.Rows[j][1].ToString());
                _Formu.CoefficientA = float.Parse(dt.Rows[j][2].ToString());
                _Formu.CoefficientB = float.Parse(dt.Rows[j][3].ToString());
                _Formu.CoefficientC = float.Parse(dt.Rows[j][4].ToString());
                _Formu.CoefficientD = float.Parse(dt.Rows[j][5].ToString());

                _Formula.Add(_Formu);
            }
            _VACMod.FormulaList = _Formula;

            return _VACMod;

        }


        /// <summary>
        /// Uses the same limit layout as GetLineVAC, but column 1 of each breakpoint row is the
        /// engineering value for that signal.
        /// </summary>
        public VACMod GetTableVAC(DataTable dt)
        {

            VACMod _VACMod = new VACMod();

            _VACMod.IsTabel = true;
            _VACMod.SingalUnit = dt.Columns[1].ColumnName;
            _VACMod.ShowUnit = dt.Columns[2].ColumnName;

            _VACMod.VACHighLimit = float.Parse(dt.Rows[0][0].ToString());
            _VACMod.VACLowLimit = float.Parse(dt.Rows[0][1].ToString());

            _VACMod.SingalLowLimit = float.Parse(dt.Rows[1][0].ToString());
            int rowsCount = dt.Rows.Count - 1;
            _VACMod.SingalHighLimit = float.Parse(dt.Rows[rowsCount][0].ToString());

            int k = 1;

          
            // Sized Rows.Count - 1 because row 0 holds only limits, so row j lands in slot j - 1.
            float[] _ArraySingal = new float[dt.Rows.Count - 1];
            float[] _ArrayValue = new float[dt.Rows.Count - 1];
            for (int j = k; j < dt.Rows.Count; j++)
            {
                _ArraySingal[j - k] = (float.Parse(dt.Rows[j][0].ToString()) - _VACMod.SingalLowLimit)/(_VACMod.SingalHighLimit-_VACMod.SingalLowLimit);
                _ArrayValue[j - k] = float.Parse(dt.Rows[j][1].ToString());
            }

            _VACMod.ArraySingal = _ArraySingal;
            _VACMod.ArrayValue = _ArrayValue;

            return _VACMod;

        }

        /// <summary>
        /// 从excel中获取数据
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public VACMod ImportExcel(string path)
        {

            // Jet 4.0 with Excel 8.0 reads .xls workbooks. HDR=Yes turns the first sheet row into
            // column names, which is where the units and the "table" marker come from. IMEX=1
            // reads mixed columns as text, which is why every cell goes through ToString and
            // Parse.
            OleDbConnectionStringBuilder connBuilder = new OleDbConnectionStringBuilder();
            connBuilder.Provider = "Microsoft.Jet.OLEDB.4.0";
            connBuilder.DataSource = path ?? string.Empty;
            connBuilder["Extended Properties"] = "Excel 8.0;HDR=Yes;IMEX=1";
            OleDbConnection oleconn = new OleDbConnection(connBuilder.ConnectionString);

            try
            {
                // The sheet name is the first 8 characters of the file name (after the last "\"
                // or "/"), so shorter names throw and return null.
                string tableName = path.Substring(path.LastIndexOfAny(new[] { '\\', '/' }) + 1, 8);

               // Jet addresses a worksheet as its name followed by "$".
               tableName+="$";
                string sql = "select * from [" + tableName + "]";
                OleDbDataAdapter adapter = new OleDbDataAdapter(sql, oleconn);

                DataTable dt = new DataTable();
                adapter.Fill(dt);

                // The header of the first column chooses the layout: "table" means value pairs,
                // and any other header means formulas.
                if (dt.Columns[0].ColumnName == "table")
                {
                    return this.GetTableVAC(dt);
                }
                else
                {
                    return this.GetLineVAC(dt);
                }
            }
            catch (Exception)
            {
                // Exceptions are swallowed, so a missing file, a bad sheet name and an unparsable
                // cell all return null in the same way.
                return null;
            }
            finally
            {

                // Disposal releases the connection whether a result was returned or an exception
                // was caught.
                if (oleconn != null)
                {
                    oleconn.Dispose();
                }

            }

        }


    }
}
