/*
 * Builds two report tables for export, each from check results held in the shared
 * GlobalQingBiao.gDate state. Both methods follow the same path: create a table whose name and
 * columns all come from EncryptedStrings.Get, then fill one row per stored result.
 * GlobalQingBiao.gPro.IsNewQb picks the source. When it is set, rows come from lists in
 * DicQDDataErrors. Otherwise they come from a dedicated list. Each call returns a fresh table and
 * changes no shared state, so the gDate collections must be filled before either method is called.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using Alvorio.QB.QingBiaoModel;

namespace Alvorio.QB.QingBiaoBizlogic
{
  public partial class ImportExcel
  {
    /// <summary>
    /// The attribute stops the JIT from inlining this method, so it always runs in its own stack
    /// frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DataTable Sheet_qfjc()
    {
      // Every column is added as string, and every value is passed through Convert.ToString.
      // Numeric fields therefore arrive as text in whatever format Convert.ToString produces. If
      // the source list is empty, the caller gets a table with only the header columns and zero
      // rows.
      DataTable dt = new DataTable();
      dt.TableName = EncryptedStrings.Get(43022);
      dt.Columns.Add(EncryptedStrings.Get(43034), typeof (string));
      dt.Columns.Add(EncryptedStrings.Get(43050), typeof (string));
      dt.Columns.Add(EncryptedStrings.Get(43066), typeof (string));
      dt.Columns.Add(EncryptedStrings.Get(43078), typeof (string));
      dt.Columns.Add(EncryptedStrings.Get(43090), typeof (string));
      dt.Columns.Add(EncryptedStrings.Get(43098), typeof (string));
      dt.Columns.Add(EncryptedStrings.Get(43110), typeof (string));
      dt.Columns.Add(EncryptedStrings.Get(43128), typeof (string));
      // The flag changes both the source collection and the set of fields read from it, but the
      // column set stays the same. New-format rows carry error details such as StrRight and
      // StrError, while the other branch carries fee-check values.
      if (GlobalQingBiao.gPro.IsNewQb)
      {
        // The loop count comes from the list under one dictionary key, yet each field below
        // fetches its list again through its own key lookup and indexes it with int_0. Every list
        // reached this way must have at least as many entries as the one counted here, or the
        // indexer throws.
        for (int int_0 = 0; int_0 < GlobalQingBiao.gDate.DicQDDataErrors[EncryptedStrings.Get(43662)].Count; ++int_0)
        {
          DataRow row = dt.NewRow();
          // Cells are set by column name, so each name fetched here must match a column added
          // above, or the DataRow indexer throws ArgumentException.
          row[EncryptedStrings.Get(43140)] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors[EncryptedStrings.Get(43156)][int_0].DanWeiGCNo);
          row[EncryptedStrings.Get(43208)] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors[EncryptedStrings.Get(43224)][int_0].DanWeiGCName);
          row[EncryptedStrings.Get(43276)] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors[EncryptedStrings.Get(43288)][int_0].Bh);
          row[EncryptedStrings.Get(43340)] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors[EncryptedStrings.Get(43352)][int_0].Mc);
          row[EncryptedStrings.Get(43404)] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors[EncryptedStrings.Get(43412)][int_0].Summary);
          row[EncryptedStrings.Get(43464)] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors[EncryptedStrings.Get(43476)][int_0].StrRight);
          row[EncryptedStrings.Get(43528)] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors[EncryptedStrings.Get(43546)][int_0].StrError);
          row[EncryptedStrings.Get(43598)] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors[EncryptedStrings.Get(43610)][int_0].Bz);
          dt.Rows.Add(row);
        }
      }
      else
      {
        // Each entry in listQuFeiCheck yields one row, with its eight properties filling the eight
        // columns.
        for (int int_1 = 0; int_1 < GlobalQingBiao.gDate.listQuFeiCheck.Count; ++int_1)
        {
          DataRow row = dt.NewRow();
          row[EncryptedStrings.Get(43714)] = Convert.ToString(GlobalQingBiao.gDate.listQuFeiCheck[int_1].DanWeiGCNo);
          row[EncryptedStrings.Get(43730)] = Convert.ToString(GlobalQingBiao.gDate.listQuFeiCheck[int_1].DanWeiGCName);
          row[EncryptedStrings.Get(43746)] = Convert.ToString(GlobalQingBiao.gDate.listQuFeiCheck[int_1].QuFeiName);
          row[EncryptedStrings.Get(43758)] = Convert.ToString(GlobalQingBiao.gDate.listQuFeiCheck[int_1].QuFeiJS);
          row[EncryptedStrings.Get(43770)] = Convert.ToString(GlobalQingBiao.gDate.listQuFeiCheck[int_1].FeiLv);
          row[EncryptedStrings.Get(43778)] = Convert.ToString(GlobalQingBiao.gDate.listQuFeiCheck[int_1].TouBiaoPriced);
          row[EncryptedStrings.Get(43790)] = Convert.ToString(GlobalQingBiao.gDate.listQuFeiCheck[int_1].GuiDingFL_show);
          row[EncryptedStrings.Get(43808)] = Convert.ToString(GlobalQingBiao.gDate.listQuFeiCheck[int_1].CalPrice);
          dt.Rows.Add(row);
        }
      }
      return dt;
    }

    /// <summary>
    /// The attribute stops the JIT from inlining this method, in the same way as Sheet_qfjc.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DataTable Sheet_jscwjc()
    {
      // The table has seven string columns, one fewer than Sheet_qfjc builds. Empty results give a
      // header-only table.
      DataTable table = new DataTable();
      table.TableName = EncryptedStrings.Get(43820);
      table.Columns.Add(EncryptedStrings.Get(43836), typeof (string));
      table.Columns.Add(EncryptedStrings.Get(43852), typeof (string));
      table.Columns.Add(EncryptedStrings.Get(43868), typeof (string));
      table.Columns.Add(EncryptedStrings.Get(43880), typeof (string));
      table.Columns.Add(EncryptedStrings.Get(43892), typeof (string));
      table.Columns.Add(EncryptedStrings.Get(43904), typeof (string));
      table.Columns.Add(EncryptedStrings.Get(43916), typeof (string));
      // In this branch Summary is written last, while Sheet_qfjc writes it fifth. Because cells
      // are addressed by name rather than position, the order of assignment does not change the
      // column layout.
      if (GlobalQingBiao.gPro.IsNewQb)
      {
        // Entries are read by index from each key's list, as in Sheet_qfjc, so the same length
        // requirement applies.
        for (int int_0 = 0; int_0 < GlobalQingBiao.gDate.DicQDDataErrors[EncryptedStrings.Get(44384)].Count; ++int_0)
        {
          DataRow row = table.NewRow();
          row[EncryptedStrings.Get(43928)] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors[EncryptedStrings.Get(43944)][int_0].DanWeiGCNo);
          row[EncryptedStrings.Get(43996)] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors[EncryptedStrings.Get(44012)][int_0].DanWeiGCName);
          row[EncryptedStrings.Get(44064)] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors[EncryptedStrings.Get(44076)][int_0].Bh);
          row[EncryptedStrings.Get(44128)] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors[EncryptedStrings.Get(44140)][int_0].Mc);
          row[EncryptedStrings.Get(44192)] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors[EncryptedStrings.Get(44204)][int_0].StrRight);
          row[EncryptedStrings.Get(44256)] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors[EncryptedStrings.Get(44268)][int_0].StrError);
          row[EncryptedStrings.Get(44320)] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors[EncryptedStrings.Get(44332)][int_0].Summary);
          table.Rows.Add(row);
        }
      }
      else
      {
        // Each entry in listMathErrors yields one row. TotalPrice and CalTotalPrice are written
        // side by side as text so the two values can be compared.
        for (int i = 0; i < GlobalQingBiao.gDate.listMathErrors.Count; ++i)
        {
          DataRow row2 = table.NewRow();
          row2[EncryptedStrings.Get(44436)] = Convert.ToString(GlobalQingBiao.gDate.listMathErrors[i].DanWeiGCNo);
          row2[EncryptedStrings.Get(44452)] = Convert.ToString(GlobalQingBiao.gDate.listMathErrors[i].DanWeiGCName);
          row2[EncryptedStrings.Get(44468)] = Convert.ToString(GlobalQingBiao.gDate.listMathErrors[i].Formula);
          row2[EncryptedStrings.Get(44480)] = Convert.ToString(GlobalQingBiao.gDate.listMathErrors[i].ErrorDW);
          row2[EncryptedStrings.Get(44492)] = Convert.ToString(GlobalQingBiao.gDate.listMathErrors[i].TSXX);
          row2[EncryptedStrings.Get(44504)] = Convert.ToString(GlobalQingBiao.gDate.listMathErrors[i].TotalPrice);
          row2[EncryptedStrings.Get(44516)] = Convert.ToString(GlobalQingBiao.gDate.listMathErrors[i].CalTotalPrice);
          table.Rows.Add(row2);
        }
      }
      return table;
    }
  }
}
