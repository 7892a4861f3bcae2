namespace NorleNor.Windows.Panels
{
    partial class pnlStoricoEventi
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Libera le risorse in uso.
        /// </summary>
        /// <param name="disposing">true se le risorse gestite devono essere eliminate</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dg = new System.Windows.Forms.DataGridView();
            this.dgv_n = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_get = new System.Windows.Forms.DataGridViewButtonColumn();
            this.lbl_wait = new System.Windows.Forms.Label();
            this.cmbSensore = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnLoad = new System.Windows.Forms.Button();
            this.numEvt = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvt)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.AllowUserToDeleteRows = false;
            this.dg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv_n,
            this.dgv_data,
            this.dgv_get});
            this.dg.Location = new System.Drawing.Point(3, 3);
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.RowHeadersVisible = false;
            this.dg.Size = new System.Drawing.Size(436, 476);
            this.dg.TabIndex = 0;
            this.dg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellClick);
            // 
            // dgv_n
            // 
            this.dgv_n.HeaderText = "N° Record";
            this.dgv_n.Name = "dgv_n";
            this.dgv_n.ReadOnly = true;
            this.dgv_n.Width = 90;
            // 
            // dgv_data
            // 
            this.dgv_data.HeaderText = "Data / Ora Record";
            this.dgv_data.Name = "dgv_data";
            this.dgv_data.ReadOnly = true;
            this.dgv_data.Width = 200;
            // 
            // dgv_get
            // 
            this.dgv_get.HeaderText = "Segnale";
            this.dgv_get.Name = "dgv_get";
            this.dgv_get.ReadOnly = true;
            // 
            // lbl_wait
            // 
            this.lbl_wait.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_wait.AutoSize = true;
            this.lbl_wait.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_wait.Location = new System.Drawing.Point(6, 65);
            this.lbl_wait.Name = "lbl_wait";
            this.lbl_wait.Size = new System.Drawing.Size(148, 13);
            this.lbl_wait.TabIndex = 1;
            this.lbl_wait.Text = "Recupero dati in corso...";
            this.lbl_wait.Visible = false;
            // 
            // cmbSensore
            // 
            this.cmbSensore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSensore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSensore.FormattingEnabled = true;
            this.cmbSensore.Location = new System.Drawing.Point(595, 3);
            this.cmbSensore.Name = "cmbSensore";
            this.cmbSensore.Size = new System.Drawing.Size(121, 21);
            this.cmbSensore.TabIndex = 6;
            this.cmbSensore.SelectedIndexChanged += new System.EventHandler(this.cmbSensore_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(457, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Sensore corrente:";
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(6, 19);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(121, 43);
            this.btnLoad.TabIndex = 7;
            this.btnLoad.Text = "Carica Lista Record";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // numEvt
            // 
            this.numEvt.Location = new System.Drawing.Point(141, 35);
            this.numEvt.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numEvt.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numEvt.Name = "numEvt";
            this.numEvt.Size = new System.Drawing.Size(69, 20);
            this.numEvt.TabIndex = 8;
            this.numEvt.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnLoad);
            this.groupBox1.Controls.Add(this.numEvt);
            this.groupBox1.Controls.Add(this.lbl_wait);
            this.groupBox1.Location = new System.Drawing.Point(463, 30);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(256, 100);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Leggi Storico Eventi";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(138, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "N° eventi max";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(550, 292);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 10;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // pnlStoricoEventi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmbSensore);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dg);
            this.Name = "pnlStoricoEventi";
            this.Size = new System.Drawing.Size(719, 482);
            this.Load += new System.EventHandler(this.pnlStoricoEventi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEvt)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dg;
        private System.Windows.Forms.Label lbl_wait;
        private System.Windows.Forms.ComboBox cmbSensore;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.NumericUpDown numEvt;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_n;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_data;
        private System.Windows.Forms.DataGridViewButtonColumn dgv_get;
    }
}
