/*
 * Static one-line helpers that each cast an untyped argument to a decimal list, DataView or
 * DataRowView and forward a single call, so a wrong argument type throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Windows.Forms;
namespace Alvorio.ZTBIntelligentEvaluation.Evaluation.BaoJiaCalc
{
    public partial class BiaoJiaCalc
    {
        /// <summary>
        /// Math.Round defaults to banker's rounding, so RoundValue(2.5, 0) returns 2.
        /// </summary>
        internal static double RoundValue(double h, int o) { return System.Math.Round(h, o); }
internal static void RemoveDecimalAt(object h, int o) { ((System.Collections.Generic.List<decimal>)h).RemoveAt(o); }
internal static int GetDecimalCount(object h) { return ((System.Collections.Generic.List<decimal>)h).Count; }
/// <summary>
/// Midpoints round to even, so 2.5m gives 2 and 3.5m gives 4; values outside the int range throw
/// OverflowException.
/// </summary>
internal static int ToInt32Value(decimal h) { return System.Convert.ToInt32(h); }
internal static object ViewToTable(object h) { return ((System.Data.DataView)h).ToTable(); }
internal static object ToStringValue(object h) { return System.Convert.ToString(h); }
internal static object GetRowFilter(object h) { return ((System.Data.DataView)h).RowFilter; }
internal static object GetViewRow(object h) { return ((System.Data.DataRowView)h).Row; }
    }
}
