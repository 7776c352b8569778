/*
 * A DataGridView with double buffering turned on to reduce flicker when it redraws.
 */
using System.Windows.Forms;

namespace StockCommander
{
    public class myDGV : DataGridView
    {
        public myDGV() : base()
        {
            this.DoubleBuffered = true;
        }
    }
}
