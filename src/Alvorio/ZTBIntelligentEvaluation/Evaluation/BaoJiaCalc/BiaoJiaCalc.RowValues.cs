/*
 * Computes reference prices from a view of bidder quotes: the lowest value among the first rows of
 * a sorted view, a trimmed arithmetic mean, and the value or row at a 1-based sorted position.
 * Each method builds its own DataView on the caller's table, copies the caller's RowFilter and
 * applies its own Sort. The caller's view keeps its sort, and all methods see the same filtered
 * rows.
 */
using System;

using System.Data;





using Alvorio.ZTBIntelligentEvaluation.Common.ScriptCalc;




namespace Alvorio.ZTBIntelligentEvaluation.Evaluation.BaoJiaCalc

{
    public partial class BiaoJiaCalc

    {

        /// <summary>

        /// 低取信值（低极值价平均修正价）

        /// </summary>

        /// <param name="dv">投标人报价列表</param>

        /// <param name="valueField">报价值字段</param>

        /// <param name="cxfValue">排序字段</param>

        /// <param name="sequenceDirection">排序方向</param>

        /// <param name="assignedRow">指定低极值列</param>

        /// <returns></returns>

        protected decimal GetFaithLowBaoJia(DataView dv, string valueField, string cxfValue, int assignedRow, string sequenceDirection)

        {

            // Copying only the filter means the caller's own sort order has no effect on the
            // result.
            DataView dataView = new DataView(dv.Table);

            dataView.RowFilter = dv.RowFilter;

            dataView.Sort = cxfValue + " " + sequenceDirection;

            // The filtered view must hold at least one row, since indexing row 0 of an empty view
            // throws.
            decimal resultValue = Convert.ToDecimal(dataView[0][valueField]);



            // Takes the minimum of valueField over the first assignedRow rows in cxfValue order;
            // for example, values 10, 8, 9 with assignedRow 2 give 8.
            for (int i = 0; i < assignedRow && i < dataView.Count; i++)

            {

                if (resultValue > Convert.ToDecimal(dataView[i][valueField]))

                {

                    resultValue = Convert.ToDecimal(dataView[i][valueField]);

                }

            }



            return resultValue;

        }



        /// <summary>

        /// 均值（算数平均法）

        /// </summary>

        /// <param name="ds"></param>

        /// <param name="valueField"></param>

        /// <param name="minRemovedCount">低方向剔除份数</param>

        /// <param name="maxRemovedCount">较高方向剔除份数</param>

        /// <returns></returns>

        protected decimal GetAverageValue(DataView dv, string ValueField, int minRemovedCount, int maxRemovedCount)

        {

            DataView dataView = new DataView(dv.Table);

            dataView.RowFilter = dv.RowFilter;

            // With no direction given, the sort is ascending, so the lowest values come first.
            dataView.Sort = ValueField + "";

            decimal val = 0;

            // When the removal counts would leave no rows, nothing is trimmed and every row is
            // averaged; an empty view returns 0.
            if (dataView.Count <= maxRemovedCount + minRemovedCount)

            {

                if (dataView.Count <= 0)

                {

                    return val;

                }

                foreach (DataRowView row in dataView)

                {

                    decimal rowValue = 0;

                    // A value that fails to parse adds 0 but still counts in the divisor.
                    decimal.TryParse(row[ValueField].ToString(), out rowValue);

                    val = val + rowValue;

                }

                return val / dataView.Count;

            }

            decimal temp = 0;

            // Skips the minRemovedCount lowest and maxRemovedCount highest rows; for example, 1,
            // 2, 3, 4, 5 with one removed each way gives (2+3+4)/3 = 3.
            for (int i = minRemovedCount; i < dataView.Count - maxRemovedCount; i++)

            {

                temp = 0;

                decimal.TryParse(dataView[i][ValueField].ToString(), out temp);

                val = val + temp;

            }

            return val / (dataView.Count - minRemovedCount - maxRemovedCount);

        }



        /// <summary>

        /// 指定序列（必测值法）

        /// </summary>

        /// <param name="dv"></param>

        /// <param name="valueField"></param>

        /// <param name="assignedRow"></param>

        /// <returns></returns>

        protected decimal GetAssignedRowValue(DataView dv, string valueField, int assignedRow, string sequenceDirection)

        {

            DataView dataView = new DataView(dv.Table);

            dataView.RowFilter = dv.RowFilter;

            dataView.Sort = valueField + " " + sequenceDirection;

            // assignedRow is 1-based; with "DESC", assignedRow 1 reads the largest value.
            if (dv.Count >= assignedRow)

            {

                try

                {



                    return Convert.ToDecimal(dataView[assignedRow - 1][valueField].ToString());

                }

                catch

                {

                    // Also reached when assignedRow is 0 or less, because index -1 throws.
                    return 0;

                }

            }

            return 0;

        }



        /// <summary>

        /// 指定序列的行（必测值行法）

        /// </summary>

        /// <param name="dv"></param>

        /// <param name="valueField"></param>

        /// <param name="assignedRow"></param>

        /// <returns></returns>

        protected DataRow GetAssignedRow(DataView dv, string valueField, int assignedRow, string sequenceDirection)

        {

            DataView dataView = new DataView(dv.Table);

            dataView.RowFilter = dv.RowFilter;

            dataView.Sort = valueField + " " + sequenceDirection;

            if (dv.Count >= assignedRow)

            {

                try

                {

                    // Returns the table's own DataRow, so edits to it change the underlying table.
                    return dataView[assignedRow - 1].Row;

                }

                catch

                {

                    return null;

                }

            }

            return null;

        }

    }

}
