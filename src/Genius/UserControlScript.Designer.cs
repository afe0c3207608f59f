namespace Genius
{
    partial class UserControlScript
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlScript));
            this.LBL_scriptPage_editScript = new System.Windows.Forms.Label();
            this.TB_scriptPage_script = new FastColoredTextBoxNS.FastColoredTextBox();
            this.TV_luaFunctions = new System.Windows.Forms.TreeView();
            this.LBL_functions = new System.Windows.Forms.Label();
            this.LBL_syntax = new System.Windows.Forms.Label();
            this.TV_syntax = new System.Windows.Forms.TreeView();
            ((System.ComponentModel.ISupportInitialize)(this.TB_scriptPage_script)).BeginInit();
            this.SuspendLayout();
            // 
            // LBL_scriptPage_editScript
            // 
            this.LBL_scriptPage_editScript.AutoSize = true;
            this.LBL_scriptPage_editScript.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_scriptPage_editScript.ForeColor = System.Drawing.Color.White;
            this.LBL_scriptPage_editScript.Location = new System.Drawing.Point(33, 14);
            this.LBL_scriptPage_editScript.Name = "LBL_scriptPage_editScript";
            this.LBL_scriptPage_editScript.Size = new System.Drawing.Size(132, 25);
            this.LBL_scriptPage_editScript.TabIndex = 3;
            this.LBL_scriptPage_editScript.Text = "Edit your Script";
            // 
            // TB_scriptPage_script
            // 
            this.TB_scriptPage_script.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TB_scriptPage_script.AutoCompleteBracketsList = new char[] {
        '(',
        ')',
        '{',
        '}',
        '[',
        ']',
        '\"',
        '\"',
        '\'',
        '\''};
            this.TB_scriptPage_script.AutoIndentChars = false;
            this.TB_scriptPage_script.AutoIndentCharsPatterns = "\r\n^\\s*[\\w\\.]+(\\s\\w+)?\\s*(?<range>=)\\s*(?<range>.+)\r\n";
            this.TB_scriptPage_script.AutoScrollMinSize = new System.Drawing.Size(27, 14);
            this.TB_scriptPage_script.BackBrush = null;
            this.TB_scriptPage_script.BracketsHighlightStrategy = FastColoredTextBoxNS.BracketsHighlightStrategy.Strategy2;
            this.TB_scriptPage_script.CharHeight = 14;
            this.TB_scriptPage_script.CharWidth = 8;
            this.TB_scriptPage_script.CommentPrefix = "--";
            this.TB_scriptPage_script.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TB_scriptPage_script.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.TB_scriptPage_script.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.TB_scriptPage_script.IsReplaceMode = false;
            this.TB_scriptPage_script.Language = FastColoredTextBoxNS.Language.Lua;
            this.TB_scriptPage_script.LeftBracket = '(';
            this.TB_scriptPage_script.LeftBracket2 = '{';
            this.TB_scriptPage_script.Location = new System.Drawing.Point(38, 52);
            this.TB_scriptPage_script.Name = "TB_scriptPage_script";
            this.TB_scriptPage_script.Paddings = new System.Windows.Forms.Padding(0);
            this.TB_scriptPage_script.RightBracket = ')';
            this.TB_scriptPage_script.RightBracket2 = '}';
            this.TB_scriptPage_script.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.TB_scriptPage_script.ServiceColors = ((FastColoredTextBoxNS.ServiceColors)(resources.GetObject("TB_scriptPage_script.ServiceColors")));
            this.TB_scriptPage_script.Size = new System.Drawing.Size(645, 565);
            this.TB_scriptPage_script.TabIndex = 16;
            this.TB_scriptPage_script.WordWrapAutoIndent = false;
            this.TB_scriptPage_script.Zoom = 100;
            this.TB_scriptPage_script.TextChanged += new System.EventHandler<FastColoredTextBoxNS.TextChangedEventArgs>(this.TB_scriptPage_script_TextChanged);
            // 
            // TV_luaFunctions
            // 
            this.TV_luaFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TV_luaFunctions.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TV_luaFunctions.Location = new System.Drawing.Point(703, 52);
            this.TV_luaFunctions.Name = "TV_luaFunctions";
            this.TV_luaFunctions.Size = new System.Drawing.Size(260, 313);
            this.TV_luaFunctions.TabIndex = 17;
            this.TV_luaFunctions.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TV_luaFunctions_NodeMouseClick);
            // 
            // LBL_functions
            // 
            this.LBL_functions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_functions.AutoSize = true;
            this.LBL_functions.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_functions.ForeColor = System.Drawing.Color.White;
            this.LBL_functions.Location = new System.Drawing.Point(698, 14);
            this.LBL_functions.Name = "LBL_functions";
            this.LBL_functions.Size = new System.Drawing.Size(144, 25);
            this.LBL_functions.TabIndex = 18;
            this.LBL_functions.Text = "Opdra Functions";
            // 
            // LBL_syntax
            // 
            this.LBL_syntax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_syntax.AutoSize = true;
            this.LBL_syntax.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_syntax.ForeColor = System.Drawing.Color.White;
            this.LBL_syntax.Location = new System.Drawing.Point(698, 386);
            this.LBL_syntax.Name = "LBL_syntax";
            this.LBL_syntax.Size = new System.Drawing.Size(66, 25);
            this.LBL_syntax.TabIndex = 19;
            this.LBL_syntax.Text = "Syntax";
            // 
            // TV_syntax
            // 
            this.TV_syntax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TV_syntax.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.TV_syntax.Location = new System.Drawing.Point(703, 414);
            this.TV_syntax.Name = "TV_syntax";
            this.TV_syntax.Size = new System.Drawing.Size(260, 203);
            this.TV_syntax.TabIndex = 20;
            this.TV_syntax.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TV_syntax_NodeMouseClick);
            // 
            // UserControlScript
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Controls.Add(this.TV_syntax);
            this.Controls.Add(this.LBL_syntax);
            this.Controls.Add(this.LBL_functions);
            this.Controls.Add(this.TV_luaFunctions);
            this.Controls.Add(this.TB_scriptPage_script);
            this.Controls.Add(this.LBL_scriptPage_editScript);
            this.Name = "UserControlScript";
            this.Size = new System.Drawing.Size(984, 667);
            this.Load += new System.EventHandler(this.UserControlScript_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TB_scriptPage_script)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label LBL_scriptPage_editScript;
        private FastColoredTextBoxNS.FastColoredTextBox TB_scriptPage_script;
        private System.Windows.Forms.TreeView TV_luaFunctions;
        private System.Windows.Forms.Label LBL_functions;
        private System.Windows.Forms.Label LBL_syntax;
        private System.Windows.Forms.TreeView TV_syntax;
    }
}
