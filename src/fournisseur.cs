/*
 * Holds one supplier: contact fields, the active and promotional-mail flags, a CC list, and its
 * articles kept sorted by sortedRef. IDStockCommander is the key that FournisseurManager matches
 * and updates by. When none is stored, it is derived once from the name and cached.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace StockCommander
{
    public class fournisseur
    {
        public string Name = "";
        public string Phone;
        public string Fax;
        public string emailAddress; 
        public string emailAddress2;
        public string emailAddress3;
        public bool active=true;

        public string codeBarre { get; set; }
        /// <summary>
        /// Only the five-argument constructor sets this; with every other constructor GetID returns
        /// 0.
        /// </summary>
        int id = 0;

        public bool sendMailPromo = false;

         List<article> listArticles = new List<article>();


         //CC
         public List<string> listEmailCC = new List<string>();
         /// <summary>
         /// Defaults to 0; FournisseurManager uses -1 for placeholder slots not yet in the
         /// database.
         /// </summary>
         public int DBID = 0;

        //stocker le numéro unique de fournisseur nomFourn+Infos
        string IDStockCommander = "";

        public fournisseur(string N,string P,string F)
        {
           
            Name = N;
            Phone = P; 
            Fax = F;
        }

        public fournisseur(string N, string P, string F, string E, int id)
		{
		    Name= N;
            Phone= P;
            Fax= F;
            emailAddress = E;
            this.id = id;
		}

        public int GetID()
        {
            return this.id;
        }

        public string GetIDStockCommander()
        {
           // Spaces are removed and RemoveWrongChar is applied, then the result is padded with Z
           // or cut to exactly 25 characters. Once set, the ID no longer follows renames; an empty
           // Name leaves it empty.
           int minLength = 25;
           if (IDStockCommander == "" && Name != "")
            {             
               IDStockCommander = TransformToSQLCompatible.RemoveWrongChar(Name.Replace(" ", "")).PadRight(minLength, 'Z').Substring(0, minLength);
               
            }
           return IDStockCommander;
        }

        public string IsActive()
        {
            if (active)
                return "OUI";
            else return "NON";
        }

        public string IsSendMailPromo()
        {
            if (sendMailPromo)
                return "OUI";
            else return "NON";
        }

        public void SetSendMailPromo(string s)
        {
            // Matches when the text contains oui, true or 1 in any case, so 1, Oui, TRUE and also
            // 10 set the flag; anything else clears it.
            if (s.Trim().ToLower().Contains("oui") || s.Trim().ToLower().Contains("true") || s.Trim().ToLower().Contains("1"))
            {
                sendMailPromo = true;
                return;
            }
            sendMailPromo = false;
        }
        
        
        public void AddArticle(article a)
        {
            // After each add the list is re-sorted and the field is replaced by a new list, so a
            // list returned earlier by GetListArticle no longer sees later additions.
            listArticles.Add(a);

            //trie en fonction de la chaine de ref
            listArticles = (from o in listArticles orderby o.sortedRef select o).ToList();
        }

        public string GetEmailsForSend()
        {
            string output = "";
            foreach (string s in listEmailCC)
	        {
                output += s + ";";
	        }

            // Joins the CC addresses with ';' and no trailing separator; an empty list gives an
            // empty string.
            return output.TrimEnd(';');
        }


        public void AddEmailToCCList(string emailCC)
        {
            listEmailCC.Add( emailCC);
        }
        

        public List<article> GetListArticle()
        {
            return listArticles;
        }

        public fournisseur(string N, string P, string F, string E)
        {
            Name = N;
            Phone = P;
            Fax = F;
            emailAddress = E; 
        }

        public fournisseur()
        {
            Name = "";
            Phone = "";
            Fax = "";
        }

        internal void SetActive(string s)
        {
            // Uses the same matching rules as SetSendMailPromo.
            if (s.Trim().ToLower().Contains("oui") || s.Trim().ToLower().Contains("true") || s.Trim().ToLower().Contains("1"))
            {
                active = true;
                return;
            }
            active = false;
        }

        internal void SetIDStockCommander(string p)
        {
            // An empty value falls back to a name-derived ID through GetIDStockCommander; any
            // other value replaces the stored one as given.
            if (p=="")
            {
                IDStockCommander = GetIDStockCommander(); 
                return;
            }
            IDStockCommander = p;            
        }
    }
}
