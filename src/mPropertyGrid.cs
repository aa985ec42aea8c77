/*
 * Shows the properties of two tree nodes side by side in a read-only grid and marks the rows whose
 * two values differ. myBindGrid gets a data set for the pair from the engine, binds its first
 * table, and sets the column widths on the first bind only. Unless only one side has any values,
 * it then colours the name cell red wherever the left and right values differ, honouring the
 * case-sensitivity option.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DBCompare
{
    namespace Controls
    {
        public partial class mPropertyGrid : UserControl 
        {
            bool FirstTime = true;

            /// <summary>
            /// Compared by reference, so a repeat call with the same pair returns before any
            /// rebinding or colouring.
            /// </summary>
            object LastLeftNode = null;
            object LastRightNode = null;

            public mPropertyGrid()
            {
                InitializeComponent();
            }

            public void myBindGrid(object ob1, object ob2)
            {
                //data exactly the same as the last one?
                if (ob1 == LastLeftNode && ob2 == LastRightNode) return;

                LastLeftNode = ob1;
                LastRightNode = ob2;

                // Each argument must be a myTreeNode or null; any other type throws
                // InvalidCastException here.
                myTreeNode ctn = (myTreeNode)ob1;
                myTreeNode otn = (myTreeNode)ob2;

                DataSet ds = Engine.EngineProperties.GetPropertyDataSet(ctn, otn);
                gv1.DataSource = ds;
                // A DataTable's ToString gives its table name, so the grid shows the first table.
                gv1.DataMember = ds.Tables[0].ToString();

                if (FirstTime)
                {
                    gv1.Columns[0].Width = 130;
                    gv1.Columns[1].Width = 125;
                    gv1.Columns[2].Width = 125;
                    FirstTime = false;

                }


                // If only one side has values, the cross-side comparison is skipped and no row is
                // marked.
                if (!IsOnlyOneSideFilled(ref ds))
                {
                    foreach (DataGridViewRow dgvr in gv1.Rows)
                    {
                        if (DBCompare.Options.Options.CaseSensitive)
                        {
                            // Null cells are skipped; column 0 holds the property name, column 1
                            // the left value, column 2 the right value.
                            if ((dgvr.Cells[1].Value != null) && (dgvr.Cells[2].Value != null))
                                if (dgvr.Cells[1].Value.ToString() != dgvr.Cells[2].Value.ToString())
                                {
                                    dgvr.Cells[0].Style.ForeColor = Color.Red;
                                }

                        }
                        else
                        {
                            if ((dgvr.Cells[1].Value != null) && (dgvr.Cells[2].Value != null))
                                if (dgvr.Cells[1].Value.ToString().ToLower() != dgvr.Cells[2].Value.ToString().ToLower())
                                {
                                    dgvr.Cells[0].Style.ForeColor = Color.Red;
                                }
                        }
                    }
                }
            }

            /// <summary>
            /// Returns true when column 1 or column 2 is non-empty in some row but the other is
            /// empty in every row. DBNull reads as an empty string. For example, left "int" with
            /// right always empty gives true; an empty table or both sides filled gives false.
            /// </summary>
            bool IsOnlyOneSideFilled(ref DataSet ds)
            {
                bool LeftFilled = false;
                bool RightFilled = false;

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (dr[1].ToString() != "") LeftFilled = true;
                    if (dr[2].ToString() != "") RightFilled = true;
                }
                if (LeftFilled != RightFilled)
                {
                    if (LeftFilled) return LeftFilled;
                    else return RightFilled;
                }
                return false;
            }

        }
    }
}
