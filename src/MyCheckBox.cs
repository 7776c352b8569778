/*
 * A CheckBox that also carries an integer id, set alongside its label at construction.
 */
using System.Windows.Forms;

namespace StockCommander
{
    public class MyCheckBox : CheckBox
    {
        public int id = 0;
        public MyCheckBox(string text, int id)
        {
            Text = text;
            this.id = id;
        }
    }
}
