/*
 * Deactivates every promo row for an article by setting Active to 0 rather than deleting it,
 * matched on the article's DBID. Backslashes and single quotes are doubled so the id fits inside
 * the SQL string literal.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;


namespace StockCommander
{
    public static class PromoProduitArticleManager
    {
        internal static bool DeleteArticleFromAllPromos(article article)
        {
            return SQLQuery.FnExecUpdateQuery("UPDATE `PromoProduitArticle` SET `Active` = '0' WHERE `PromoProduitArticle`.`IDArticleCmd` = '" + article.DBID.Replace("\\", "\\\\").Replace("'", "''") + "' ; ");
            
        }
    }
}
