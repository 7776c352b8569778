/*
 * Holds one dated quantity as a public DateTime and float pair, both filled by the constructor.
 */
using System;

namespace StockCommander
{
    public class ArticleQTEDate
    {
        public DateTime date;
        public float QTE;

        public ArticleQTEDate(DateTime date, float QTE)
        {
            this.date = date;
            this.QTE = QTE;
        }

    }
}
