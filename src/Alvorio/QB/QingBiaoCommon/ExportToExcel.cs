/*
 * Converts between DataSets and legacy .xls workbooks using NPOI. Export builds one sheet per
 * DataTable, with a merged title row at row 0, column headers at row 1 and data from row 2, and
 * returns the workbook in a MemoryStream; the file overload writes that stream's bytes to disk.
 * ExcelToDataTable reads that same layout back, taking row 1 for the column count and rows from 2
 * as data, and adds a generated GUID column. ReplaceColumnName is its helper for column names.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.HSSF.Util;
using NPOI.SS.Util;
using System.Windows.Forms;
namespace Alvorio.QB.QingBiaoCommon
{
    /// <summary>
    /// 数据转为EXCEL的共用类
    /// </summary>
    public static class ExportToExcel
    {
        /// <summary>
        /// DataSet导出到Excel文件
        /// </summary>
        /// <param name="ds">源DataSet</param>
        /// <param name="strFileName">文件路径</param>
        public static void Export(DataSet ds, string strFileName)
        {  
        // Export(ds) builds the whole workbook in memory first; ToArray copies every byte whatever
        // the stream position, and FileMode.Create overwrites any existing file.
        using (MemoryStream ms = ((MemoryStream)Export(ds)))
        {
        using (FileStream fs = new FileStream(strFileName, FileMode.Create, FileAccess.Write))
        {
        byte[] data = ms.ToArray();
        fs.Write(data, 0, data.Length);
        fs.Flush();
        }
        }  
        }

        /// <summary>
        /// 方法覆盖
        /// 将DataSet导出到Excel
        /// </summary>
        /// <param name="ds">源DataSet</param>
        public static  MemoryStream Export(DataSet ds)
        {
            // These styles are created once per workbook and shared by every sheet, so later
            // tables set their alignment and font again on the same objects.
            HSSFWorkbook workbook = null;
            HSSFCellStyle dateStyle = null;
            HSSFCellStyle normalStyle = null;
            HSSFCellStyle headerStyle = null;
            //创建文档信息
            DocumentSummaryInformation dsi = PropertySetFactory.CreateDocumentSummaryInformation();
            dsi.Company = "示例信息技术有限公司";
            //创建摘要信息
            SummaryInformation si = PropertySetFactory.CreateSummaryInformation();
            si.Author = "www.sample-author.example";       //填加xls文件作者信息
            si.ApplicationName = "示例清标系统饼图Excel导出 ";
            si.LastAuthor = "示例信息技术有限公司";       //填加xls文件最后保存者信息
            si.Comments = "What is me count, go away!";//填加xls文件备注信息
            si.Title = "示例饼图作品文档";      //填加xls文件标题信息
            si.Subject = "示例项目作品文档";     //填加文件主题信息
            si.CreateDateTime = System.DateTime.Now;
            //赋值进workbook
            workbook = new HSSFWorkbook();            
            workbook.DocumentSummaryInformation = dsi;
            workbook.SummaryInformation = si;

            //创建样式
            normalStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            dateStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            headerStyle = (HSSFCellStyle)workbook.CreateCellStyle();

            HSSFSheet sheet;
            int index = 0;
            // Each DataTable becomes one sheet named after the table, plus extra sheets if its
            // rows overflow the row counter below.
            foreach (DataTable dtSource in ds.Tables)
            {
                sheet = (HSSFSheet)workbook.CreateSheet(dtSource.TableName);
                HSSFDataFormat format = (HSSFDataFormat)workbook.CreateDataFormat();

                //取得列宽
                int[] arrColWidth = new int[dtSource.Columns.Count];
                // The starting width is the byte count of the column name in code page 936; each
                // cell value's byte count then raises it if longer.
                foreach (DataColumn item in dtSource.Columns)
                {
                    arrColWidth[item.Ordinal] = Encoding.GetEncoding(936).GetBytes(item.ColumnName.ToString()).Length;
                }
                for (int i = 0; i < dtSource.Rows.Count; i++)
                {
                    for (int j = 0; j < dtSource.Columns.Count; j++)
                    {
                        int intTemp = Encoding.GetEncoding(936).GetBytes(dtSource.Rows[i][j].ToString()).Length;
                        if (intTemp > arrColWidth[j])
                        {
                            arrColWidth[j] = intTemp;
                        }
                    }
                }

                // Row 0 holds the table name as a title in a 20-point bold, centered style.
                HSSFRow row1 = (HSSFRow)sheet.CreateRow(0);
                row1.HeightInPoints = 25;
                row1.CreateCell(0).SetCellValue(dtSource.TableName);                    
                headerStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                HSSFFont headFont = (HSSFFont)workbook.CreateFont();
                headFont.FontHeightInPoints = 20;
                headFont.Boldweight = 700;
                headerStyle.SetFont(headFont);
                row1.GetCell(0).CellStyle = headerStyle;
                // Merges row 0 from column 0 to the last column so the title spans the table, e.g.
                // columns 0 to 4 for five columns.
                sheet.AddMergedRegion(new Region(0, 0, 0, dtSource.Columns.Count - 1));

                // Row 1 holds the column names in a 10-point bold, centered style.
                HSSFRow headerRow = (HSSFRow)sheet.CreateRow(1);
                normalStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                HSSFFont font = (HSSFFont)workbook.CreateFont();
                font.FontHeightInPoints = 10;
                font.Boldweight = 700;
                normalStyle.SetFont(font);
                //插入列头
                foreach (DataColumn item in dtSource.Columns)
                {
                    HSSFCell cell = (HSSFCell)headerRow.CreateCell(item.Ordinal);
                    cell.SetCellValue(item.ColumnName);
                    cell.CellStyle = normalStyle;
                    // Computed widths only matter past 255 bytes, which set a fixed width of 20000
                    // (NPOI counts 1/256 of a character); narrower columns keep the default width.
                    if (arrColWidth[item.Ordinal] > 255)
                    {
                        sheet.SetColumnWidth(item.Ordinal, 20 * 1000);
                    }
                }
                // index is the target row number and is reset for each table; 0 marks that the
                // first data row has not been placed yet.
                index = 0;
                foreach (DataRow dtRow in dtSource.Rows)
                {
                    //新建一个Sheet
                    if (index == 0x00FFFF || index == 0x00)
                    {
                        if (index != 0)
                        {
                            sheet = (HSSFSheet)workbook.CreateSheet(dtSource.TableName + workbook.NumberOfSheets);
                        }
                        index = 2;
                    }
                    //产生Excel的行
                    HSSFRow row = (HSSFRow)sheet.CreateRow(index);

                    //填充行数据
                    foreach (DataColumn item in dtSource.Columns)
                    {
                        HSSFCell cell = (HSSFCell)row.CreateCell(item.Ordinal);
                        // Every value goes through ToString and is parsed back by the column's
                        // type, so a DBNull value becomes an empty string and parses as 0, false
                        // or DateTime.MinValue.
                        string drValue = dtRow[item].ToString();
                        string strDataType = item.DataType.ToString();
                        switch (strDataType)
                        {
                            case "System.String":
                                cell.SetCellValue(drValue);
                                break;
                            case "System.DateTime":
                                DateTime dateV;
                                // If parsing fails, dateV stays DateTime.MinValue and that is
                                // written.
                                DateTime.TryParse(drValue, out dateV);
                                cell.SetCellValue(dateV);

                                // The shared date style gets a yyyy-mm-dd format; the style is
                                // attached to the cell after the switch.
                                dateStyle.DataFormat = format.GetFormat("yyyy-mm-dd");//格式化显示
                                break;
                            case "System.Boolean":
                                bool boolV = false;
                                bool.TryParse(drValue, out boolV);
                                cell.SetCellValue(boolV);
                                break;
                            // Int64 and Int16 values are parsed with int.TryParse, so an Int64
                            // outside the Int32 range fails and writes 0.
                            case "System.Int16":
                            case "System.Int32":
                            case "System.Int64":
                            case "System.Byte":
                                int intV = 0;
                                int.TryParse(drValue, out intV);
                                cell.SetCellValue(intV);
                                break;
                            case "System.Decimal":
                            case "System.Double":
                                double doubV = 0;
                                double.TryParse(drValue, out doubV);
                                cell.SetCellValue(doubV);
                                break;
                            case "System.DBNull":
                                cell.SetCellValue("");
                                break;
                            // Any other column type, such as Single or Guid, is written as an
                            // empty string.
                            default:
                                cell.SetCellValue("");
                                break;
                        }//end switch                    
                        if (strDataType == "System.DateTime")
                        {
                            cell.CellStyle = dateStyle;
                        }
                    }
                    index++;
                }
            }
            // Position is set back to 0 so a caller can read the workbook from the start; the
            // caller owns and must dispose the stream.
            MemoryStream ms = new System.IO.MemoryStream();
            workbook.Write(ms);
            ms.Flush();
            ms.Position = 0;
            return ms;
        }

        /// <summary>
        /// excel转换为dataTable
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static DataTable ExcelToDataTable(string fileName)
        {
            DataTable myDt = null;
            IWorkbook workbook;
            {
                ISheet sheet;
                // Only the binary .xls format opens here, since HSSFWorkbook parses that format
                // alone.
                workbook = new HSSFWorkbook(new FileStream(fileName, FileMode.Open, FileAccess.Read));

                // Every sheet replaces myDt, so the result is the last sheet whose row 1 has
                // cells, or null if no sheet qualifies.
                for (int index = 0; index < workbook.NumberOfSheets; index++)
                {
                    sheet = (ISheet)workbook.GetSheetAt(index);
                    if (sheet != null)
                    {
                        // Row 1 is the header row in the Export layout; its cells give the column
                        // range, and its text is not used as names.
                        IRow row = sheet.GetRow(1);
                        if (row == null)
                        {
                            continue;
                        }
                        int firstCellNum = row.FirstCellNum;
                        int lastCellNum = row.LastCellNum;
                        if (firstCellNum == lastCellNum)
                        {
                            continue;
                        }
                        myDt = new DataTable(sheet.SheetName);
                        for (int i = firstCellNum; i < lastCellNum; i++)
                        {
                            // Columns get DataTable's default names, so ReplaceColumnName changes
                            // only names that are exactly one of its listed characters.
                            myDt.Columns.Add();
                        }
                        for (int i = firstCellNum; i < lastCellNum; i++)
                        {
                            myDt.Columns[i].ColumnName = ReplaceColumnName(myDt.Columns[i].ColumnName);
                        }
                        // The extra last column, at index lastCellNum, receives a new GUID per row
                        // in the loop below.
                        myDt.Columns.Add("Column0t");
                        // Data rows start at 2, skipping the title and header rows; each row index
                        // up to LastRowNum must exist, since GetRow(i) is used without a null
                        // check.
                        for (int i = 2; i <= sheet.LastRowNum; i++)
                        {
                            DataRow dr = myDt.Rows.Add(new object[0]);
                            for (int j = firstCellNum; j < lastCellNum + 1; j++)
                            {
                                if (j == 0)
                                {
                                    // Column 0 is read straight as a string, so every data row
                                    // needs a text cell there.
                                    dr[j] = sheet.GetRow(i).GetCell(j).StringCellValue;
                                }
                                else if (j != lastCellNum)
                                {
                                    ICell cellJ = sheet.GetRow(i).GetCell(j);
                                    if (cellJ != null)
                                    {
                                        // Other cells are forced to string type and kept as a
                                        // double when the text parses as one, e.g. "12.5" becomes
                                        // 12.5 while "A1" stays text; missing cells stay DBNull.
                                        cellJ.SetCellType(CellType.String);
                                        double numV;
                                        dr[j] = double.TryParse(cellJ.StringCellValue, out numV) ? (object)numV : cellJ.StringCellValue;
                                    }
                                }
                                else
                                {
                                    dr[j] = Guid.NewGuid().ToString();
                                }
                            }
                        }
                    }
                }
            }
            return myDt;
        }

        /// <summary>
        /// 替换 DataTable 中不能存在的字符
        /// </summary>
        /// <param name="Name"> DataTable 中的列名 </param>
        /// <returns> 处理后的字符串 </returns>
        private static string ReplaceColumnName(object Name)
        {
            // Only an exact single-character name is replaced, e.g. "(" becomes "_" but "a(b" is
            // returned unchanged; null is returned as null.
            if (Name != null)
            {
                if ((string)Name == "(")
                {
                    Name = "_";
                }
                else if ((string)Name == ")")
                {
                    Name = "_t";
                }
                else if ((string)Name == ",")
                {
                    Name = "_d";
                }
                else if ((string)Name == "/")
                {
                    Name = "_x";
                }
                else if ((string)Name == "（")
                {
                    Name = "_z";
                }
                else if ((string)Name == "）")
                {
                    Name = "_s";
                }
                return (string)Name;
            }
            return (string)Name;
        }
    }
}
