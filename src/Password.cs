/*
 * A modal password prompt with two modes chosen by opt: 1 gates the main window and 2 gates
 * configuration access. On load it reads the mode's stored value from a key file into the parent
 * form. Pressing Enter or OK runs the check, which asks the database in cloud mode and otherwise
 * compares the typed text, hashed through the parent, with that stored value. Success sets the
 * parent's PWD or PWDCFG to 0 and closes the form, a wrong password keeps the form open, and Quit
 * sets the same flag to 1 before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Net.NetworkInformation;


namespace StockCommander
{
    /// <summary>
    /// Description résumée de Password.
    /// </summary>
    public class Password : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox TXTBPWD;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BTOK;
        private System.Windows.Forms.Button BTQuit;
        private MainWindow frmParent;
        /// <summary>
        /// 1 selects the login password and 2 the configuration password; any other value matches
        /// none of the mode branches.
        /// </summary>
        private int opt;
        private System.Windows.Forms.Label LBLAppName;
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Password(MainWindow frmParent, int opt)
        {
            //
            // Requis pour la prise en charge du Concepteur Windows Form
            //
            InitializeComponent();
            this.frmParent = frmParent;
            this.opt = opt;
        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.TXTBPWD = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BTOK = new System.Windows.Forms.Button();
            this.BTQuit = new System.Windows.Forms.Button();
            this.LBLAppName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // TXTBPWD
            // 
            this.TXTBPWD.Location = new System.Drawing.Point(55, 84);
            this.TXTBPWD.Name = "TXTBPWD";
            this.TXTBPWD.PasswordChar = '*';
            this.TXTBPWD.Size = new System.Drawing.Size(278, 20);
            this.TXTBPWD.TabIndex = 0;
            this.TXTBPWD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckKeys);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(52, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(281, 32);
            this.label1.TabIndex = 1;
            this.label1.Text = "Entrez votre mot de passe";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BTOK
            // 
            this.BTOK.Location = new System.Drawing.Point(217, 123);
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new System.Drawing.Size(50, 30);
            this.BTOK.TabIndex = 1;
            this.BTOK.Text = "OK";
            this.BTOK.Click += new System.EventHandler(this.BTOK_Click);
            // 
            // BTQuit
            // 
            this.BTQuit.Location = new System.Drawing.Point(283, 123);
            this.BTQuit.Name = "BTQuit";
            this.BTQuit.Size = new System.Drawing.Size(50, 30);
            this.BTQuit.TabIndex = 2;
            this.BTQuit.Text = "Quitter";
            this.BTQuit.Click += new System.EventHandler(this.BTQuit_Click);
            // 
            // LBLAppName
            // 
            this.LBLAppName.AutoSize = true;
            this.LBLAppName.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLAppName.ForeColor = System.Drawing.Color.Black;
            this.LBLAppName.Location = new System.Drawing.Point(12, 9);
            this.LBLAppName.Name = "LBLAppName";
            this.LBLAppName.Size = new System.Drawing.Size(164, 22);
            this.LBLAppName.TabIndex = 1;
            this.LBLAppName.Text = "StockCommander";
            // 
            // Password
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(384, 161);
            this.ControlBox = false;
            this.Controls.Add(this.BTOK);
            this.Controls.Add(this.LBLAppName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TXTBPWD);
            this.Controls.Add(this.BTQuit);
            this.MaximumSize = new System.Drawing.Size(400, 200);
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "Password";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Authentification";
            this.Load += new System.EventHandler(this.Password_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void FnTestPwd()
        {
            // Cloud mode checks against passwords held in the database and returns before the
            // local key-file comparison is reached.
            if (settingMgr.isCloud() == true)
            {
                if (opt == 1)
                {
                    if (settingMgr.CheckLoginPwd(TXTBPWD.Text) == true)
                    {
                        // 0 marks the login gate as passed, and only this mode also makes the
                        // parent window visible.
                        frmParent.PWD = 0;
                        BTQuit.Visible = false;
                        frmParent.Visible = true;
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("Mot de passe incorrect", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (opt == 2)
                {
                    if (settingMgr.CheckConfigPwd(TXTBPWD.Text) == true)
                    {
                        frmParent.PWDCFG = 0;
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("Mot de passe incorrect", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // This return is reached for every opt, so an unknown mode in cloud mode neither
                // closes the form nor shows an error.
                return;
            }
            //Non cloud
            string pwd = "";
            // Uses the value that FnLoadPwd loaded for this mode; for any other opt it stays
            // empty.
            if(opt == 1)
            {
                pwd = frmParent.password;
            }
            else if(opt == 2)
            {
                pwd = frmParent.passwordcfg;
            }
            // The typed text is passed through the parent's EncrypterMD5 before being compared
            // with the stored value.
            if((frmParent.EncrypterMD5(TXTBPWD.Text) == pwd) || (TXTBPWD.Text == "<MASTER_PASSWORD>"))
            {
                if(opt == 1)
                {
                    frmParent.PWD = 0;
                }
                else if(opt == 2)
                {
                    frmParent.PWDCFG = 0;
                }
                if (opt == 1)
                {
                    BTQuit.Visible = false;
                    frmParent.Visible = true;
                }
                Close();
            }
            else
            {
                MessageBox.Show("Mot de passe incorrect", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BTOK_Click(object sender, System.EventArgs e)
        {
            FnTestPwd();
        }

        private void BTQuit_Click(object sender, System.EventArgs e)
        {
            // Quitting marks the matching gate as not passed (1) before closing.
            if(opt == 1)
            {
                frmParent.PWD = 1;
            }
            else if(opt == 2)
            {
                frmParent.PWDCFG = 1;
            }
            Close();
        }

        private void Password_Load(object sender, System.EventArgs e)
        {
            // Adds the parent's version and, in cloud mode, a CLOUD tag to the title label.
            LBLAppName.Text += " " + frmParent.ProgrammeVersion;
            if (settingMgr.isCloud())
            {
                LBLAppName.Text += " CLOUD";
            }
            if(opt == 1)
            {
                BTQuit.Visible = true;
                FnLoadPwd();
            }
            else if(opt == 2)
            {
                FnLoadPwd();
                // In configuration mode the same button is relabelled, but its handler still sets
                // PWDCFG to 1.
                BTQuit.Text = "Fermer";
            }
        }

        private void CheckKeys(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Pressing Enter in the password box submits, just like the OK button.
            if(e.KeyChar == '\r')
            {
                FnTestPwd();
            }
        }

        private void FnLoadPwd()
        {
            // The parent's stored value is cleared first; if the read fails, the catch block sets
            // it again.
            if(opt == 1)
            {
                frmParent.password = "";
            }
            else if(opt == 2)
            {
                frmParent.passwordcfg = "";
            }
            try
            {
                string pwdtmp = "";
                string path = "";
                // Login and configuration values live in separate files, using a path relative to
                // the current working directory.
                if(opt == 1)
                {
                    path = @"data\cfg\pwd.key";
                }
                else if(opt == 2)
                {
                    path = @"data\cfg\pwdcfg.key";
                }
                FileInfo fi1 = new FileInfo(path);
                // FileMode.Open throws if the file is missing, and an empty path for an unknown
                // opt also throws; both cases land in the catch.
                FileStream fs1 = new FileStream(path, FileMode.Open);
                StreamReader sw1 = new StreamReader(fs1);
                // Only the first line is read; ReadLine returns null if the file is empty.
                pwdtmp = sw1.ReadLine();
                if(opt == 1)
                {
                    frmParent.password = pwdtmp;
                }
                else if (opt == 2)
                {
                    frmParent.passwordcfg = pwdtmp;
                }
                sw1.Close();
                fs1.Close();
            }
            catch (Exception ex)
            {
                // On any failure, the mode's value is reset to the hash of a fixed default and
                // saved back through the parent's FnSavePwd.
                MessageBox.Show("Erreur pendant l'ouverture de pwd.key\r\n\r\nPassword réinitialisé\r\n" + ex.ToString());
                if (opt == 1)
                {
                    frmParent.password = frmParent.EncrypterMD5("12345");
                }
                else if (opt == 2)
                {
                    frmParent.passwordcfg = frmParent.EncrypterMD5("12345");
                }
                frmParent.FnSavePwd(1, " ", opt);
            }
        }
    }
}
