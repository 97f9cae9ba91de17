/*
 * Helpers for DSkin WinForms controls: make a tab control show a single page, build grid columns
 * with an optional left border, and give every grid cell a tooltip, optionally turning a row red
 * when its cost is positive. The methods share no state and can be called in any order.
 */
using DSkin.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alvorio.QB.QingBiaoHelper
{
    public class DskinFormHelper
    {
        public void InitPage(DSkinTabPage showPage, TabControl.TabPageCollection pages, DSkinTabControl showControl)
        {
            // Iterating over a copy lets pages be removed even when pages is showControl's own
            // collection, which would otherwise change during enumeration.
            foreach (DSkinTabPage item in new System.Collections.ArrayList(pages))
            {
                showControl.TabPages.Remove(item);
            }

            showControl.TabPages.Add(showPage);
        }

        public DSkinGridListColumn GetColumn(string name, string headerText, int width, Color borderColor, bool isAddBorder, string format = "")
        {
            DSkinGridListColumn item = new DSkinGridListColumn();
            item.DataPropertyName = name;
            item.Name = name;
            item.Width = width;
            item.Item.Text = headerText;

            if (isAddBorder)
            {
                item.Item.Borders.LeftWidth = 1;
                item.Item.Borders.LeftColor = borderColor;
            }

            return item;
        }

        public DSkinGridList SetToolTip(DSkinGridList gridList, bool isChangeCellColor = false)
        {
            foreach (DSkinGridListRow row in gridList.Rows)
            {
                bool isCostZero = false;

                if (isChangeCellColor)
                {
                    // Column index 6 holds the cost; the "￥" sign is stripped, so "￥12.5" becomes
                    // "12.5". Rows with fewer than seven cells yield "".
                    string cost = row.Cells.Count > 6 && !string.IsNullOrEmpty(Convert.ToString(row.Cells.InnerList[6].Value))
                    ? Convert.ToString(row.Cells.InnerList[6].Value).Replace("￥", "")
                    : "";

                    // For example, "12.5" sets isCostZero and the row turns red, while "0" leaves
                    // it unchanged.
                    if (!string.IsNullOrEmpty(cost) && Convert.ToDouble(cost) > 0)
                    {
                        isCostZero = true;
                    }
                }

                foreach (DSkinGridListCell cell in row.Cells)
                {
                    if (isCostZero)
                    {
                        cell.CellControl.ForeColor = Color.Red;
                    }

                    // The tooltip repeats the cell text, so clipped values can be read on hover.
                    cell.CellControl.ToolTip = cell.Text;
                }
            }

            // The grid is modified in place and the same instance is returned.
            return gridList;
        }
    }
}
