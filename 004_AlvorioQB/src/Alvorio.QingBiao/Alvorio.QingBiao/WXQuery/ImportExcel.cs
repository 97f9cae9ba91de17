using System;
using System.Data;
using System.Runtime.CompilerServices;
using Alvorio.QB.QingBiaoModel;

namespace Alvorio.QB.QingBiaoBizlogic
{
  public partial class ImportExcel
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DataTable Sheet_qfjc()
    {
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
      if (CheckModeHelper.IsDataErrorMode(CheckModeHelper.GetCurrentMode()))
      {
        for (int int_0 = 0; int_0 < QingBiao_Date.Instance.DicQDDataErrors[EncryptedStrings.Get(43662)].Count; ++int_0)
        {
          DataRow row = dt.NewRow();
          row[EncryptedStrings.Get(43140)] = Convert.ToString(QingBiao_Date.Instance.DicQDDataErrors[EncryptedStrings.Get(43156)][int_0].ProjectName);
          row[EncryptedStrings.Get(43208)] = Convert.ToString(QingBiao_Date.Instance.DicQDDataErrors[EncryptedStrings.Get(43224)][int_0].SubProjectName);
          row[EncryptedStrings.Get(43276)] = Convert.ToString(QingBiao_Date.Instance.DicQDDataErrors[EncryptedStrings.Get(43288)][int_0].ItemCode);
          row[EncryptedStrings.Get(43340)] = Convert.ToString(QingBiao_Date.Instance.DicQDDataErrors[EncryptedStrings.Get(43352)][int_0].ItemName);
          row[EncryptedStrings.Get(43404)] = Convert.ToString(QingBiao_Date.Instance.DicQDDataErrors[EncryptedStrings.Get(43412)][int_0].ItemFeature);
          row[EncryptedStrings.Get(43464)] = Convert.ToString(QingBiao_Date.Instance.DicQDDataErrors[EncryptedStrings.Get(43476)][int_0].Unit);
          row[EncryptedStrings.Get(43528)] = Convert.ToString(QingBiao_Date.Instance.DicQDDataErrors[EncryptedStrings.Get(43546)][int_0].Quantity);
          row[EncryptedStrings.Get(43598)] = Convert.ToString(QingBiao_Date.Instance.DicQDDataErrors[EncryptedStrings.Get(43610)][int_0].ErrorMessage);
          dt.Rows.Add(row);
        }
      }
      else
      {
        for (int int_1 = 0; int_1 < QingBiao_Date.Instance.listQuFeiCheck.Count; ++int_1)
        {
          DataRow row = dt.NewRow();
          row[EncryptedStrings.Get(43714)] = Convert.ToString(QingBiao_Date.Instance.listQuFeiCheck[int_1].ProjectName);
          row[EncryptedStrings.Get(43730)] = Convert.ToString(QingBiao_Date.Instance.listQuFeiCheck[int_1].FeeName);
          row[EncryptedStrings.Get(43746)] = Convert.ToString(QingBiao_Date.Instance.listQuFeiCheck[int_1].FeeCode);
          row[EncryptedStrings.Get(43758)] = Convert.ToString(QingBiao_Date.Instance.listQuFeiCheck[int_1].CalculationBase);
          row[EncryptedStrings.Get(43770)] = Convert.ToString(QingBiao_Date.Instance.listQuFeiCheck[int_1].Rate);
          row[EncryptedStrings.Get(43778)] = Convert.ToString(QingBiao_Date.Instance.listQuFeiCheck[int_1].Amount);
          row[EncryptedStrings.Get(43790)] = Convert.ToString(QingBiao_Date.Instance.listQuFeiCheck[int_1].ExpectedAmount);
          row[EncryptedStrings.Get(43808)] = Convert.ToString(QingBiao_Date.Instance.listQuFeiCheck[int_1].ErrorMessage);
          dt.Rows.Add(row);
        }
      }
      return dt;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DataTable Sheet_jscwjc()
    {
      DataTable table = new DataTable();
      table.TableName = EncryptedStrings.Get(43820);
      table.Columns.Add(EncryptedStrings.Get(43836), typeof (string));
      table.Columns.Add(EncryptedStrings.Get(43852), typeof (string));
      table.Columns.Add(EncryptedStrings.Get(43868), typeof (string));
      table.Columns.Add(EncryptedStrings.Get(43880), typeof (string));
      table.Columns.Add(EncryptedStrings.Get(43892), typeof (string));
      table.Columns.Add(EncryptedStrings.Get(43904), typeof (string));
      table.Columns.Add(EncryptedStrings.Get(43916), typeof (string));
      if (CheckModeHelper.IsDataErrorMode(CheckModeHelper.GetCurrentMode()))
      {
        for (int int_0 = 0; int_0 < QingBiao_Date.Instance.DicQDDataErrors[EncryptedStrings.Get(44384)].Count; ++int_0)
        {
          DataRow row = table.NewRow();
          row[EncryptedStrings.Get(43928)] = Convert.ToString(QingBiao_Date.Instance.DicQDDataErrors[EncryptedStrings.Get(43944)][int_0].ProjectName);
          row[EncryptedStrings.Get(43996)] = Convert.ToString(QingBiao_Date.Instance.DicQDDataErrors[EncryptedStrings.Get(44012)][int_0].SubProjectName);
          row[EncryptedStrings.Get(44064)] = Convert.ToString(QingBiao_Date.Instance.DicQDDataErrors[EncryptedStrings.Get(44076)][int_0].SerialNumber);
          row[EncryptedStrings.Get(44128)] = Convert.ToString(QingBiao_Date.Instance.DicQDDataErrors[EncryptedStrings.Get(44140)][int_0].ItemDescription);
          row[EncryptedStrings.Get(44192)] = Convert.ToString(QingBiao_Date.Instance.DicQDDataErrors[EncryptedStrings.Get(44204)][int_0].ComputedTotal);
          row[EncryptedStrings.Get(44256)] = Convert.ToString(QingBiao_Date.Instance.DicQDDataErrors[EncryptedStrings.Get(44268)][int_0].Unit);
          row[EncryptedStrings.Get(44320)] = Convert.ToString(QingBiao_Date.Instance.DicQDDataErrors[EncryptedStrings.Get(44332)][int_0].ErrorMessage);
          table.Rows.Add(row);
        }
      }
      else
      {
        for (int i = 0; i < QingBiao_Date.Instance.listMathErrors.Count; ++i)
        {
          DataRow row2 = table.NewRow();
          row2[EncryptedStrings.Get(44436)] = Convert.ToString(QingBiao_Date.Instance.listMathErrors[i].ProjectName);
          row2[EncryptedStrings.Get(44452)] = Convert.ToString(QingBiao_Date.Instance.listMathErrors[i].ItemCode);
          row2[EncryptedStrings.Get(44468)] = Convert.ToString(QingBiao_Date.Instance.listMathErrors[i].ItemName);
          row2[EncryptedStrings.Get(44480)] = Convert.ToString(QingBiao_Date.Instance.listMathErrors[i].Quantity);
          row2[EncryptedStrings.Get(44492)] = Convert.ToString(QingBiao_Date.Instance.listMathErrors[i].UnitPrice);
          row2[EncryptedStrings.Get(44504)] = Convert.ToString(QingBiao_Date.Instance.listMathErrors[i].TotalPrice);
          row2[EncryptedStrings.Get(44516)] = Convert.ToString(QingBiao_Date.Instance.listMathErrors[i].ErrorMessage);
          table.Rows.Add(row2);
        }
      }
      return table;
    }
  }
}
