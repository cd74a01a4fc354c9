/*
 * Serves as a SourceGrid cell controller for the sort criteria grid, calling UpdateData on the
 * owning SortCriteriaControl after a cell value changes or a row is deleted, and swallowing any
 * exception from those steps.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ValdeVan.EvviVan.FlexList.Controls
{
    class SortCriteriaGridController : SourceGrid.Cells.Controllers.ControllerBase
    {
        private readonly SortCriteriaControl m_ParentControl;

        public SortCriteriaGridController(SortCriteriaControl parentControl)
        {
            this.m_ParentControl = parentControl;
        }

        public override void OnValueChanged(SourceGrid.CellContext sender, EventArgs e)
        {
            base.OnValueChanged(sender, e);

            try
            {
                m_ParentControl.UpdateData();
            }
            catch (Exception)
            {
            }
        }

        public override void OnKeyDown(SourceGrid.CellContext sender, KeyEventArgs e)
        {
            base.OnKeyDown(sender, e);

            try
            {
                // Delete removes the focused row unless it is the grid's last row, which is always
                // kept.
                if (e.KeyCode == Keys.Delete && sender.Position.Row != sender.Grid.Rows.Count - 1)
                {
                    SourceGrid.Grid grid = (SourceGrid.Grid)sender.Grid;
                    grid.Rows.Remove(sender.Position.Row);
                    m_ParentControl.UpdateData();
                }
            }
            catch (Exception)
            {
            }
        }
    }
    }
