namespace NorleNor.Windows.Panels
{
    partial class pnlGestSensori
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CloseMe();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pnlGestSensori));
            this.cmbSensore = new System.Windows.Forms.ComboBox();
            this.bw_refresh_graph = new System.ComponentModel.BackgroundWorker();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.btnRec = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.grpTemp = new System.Windows.Forms.GroupBox();
            this.lblTemp = new System.Windows.Forms.Label();
            this.grpTp = new System.Windows.Forms.GroupBox();
            this.lblTP = new System.Windows.Forms.Label();
            this.grpComp = new System.Windows.Forms.GroupBox();
            this.lblCompens = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.lblDescRec = new System.Windows.Forms.Label();
            this.groupBoxSatSens = new System.Windows.Forms.GroupBox();
            this.lblNomeSens = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.grpPwsp = new System.Windows.Forms.GroupBox();
            this.lbl_pwsp = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pctOc1 = new System.Windows.Forms.Label();
            this.pctOc2 = new System.Windows.Forms.Label();
            this.pctOc4 = new System.Windows.Forms.Label();
            this.pctOc3 = new System.Windows.Forms.Label();
            this.pctOc5 = new System.Windows.Forms.Label();
            this.pctOc6 = new System.Windows.Forms.Label();
            this.pctOc7 = new System.Windows.Forms.Label();
            this.timer_max_rec = new System.Windows.Forms.Timer(this.components);
            this.lblCloseConnection = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelDateTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusImpostaDataOra = new System.Windows.Forms.ToolStripStatusLabel();
            this.flowPLevel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlShowWave = new NorleNor.Windows.Panels.pnlShowWave();
            this.pctOc8 = new System.Windows.Forms.Label();
            this.grpTemp.SuspendLayout();
            this.grpTp.SuspendLayout();
            this.grpComp.SuspendLayout();
            this.groupBoxSatSens.SuspendLayout();
            this.grpPwsp.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbSensore
            // 
            this.cmbSensore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSensore.FormattingEnabled = true;
            this.cmbSensore.Location = new System.Drawing.Point(16, 21);
            this.cmbSensore.Name = "cmbSensore";
            this.cmbSensore.Size = new System.Drawing.Size(193, 21);
            this.cmbSensore.TabIndex = 4;
            this.cmbSensore.SelectedIndexChanged += new System.EventHandler(this.cmbSensore_SelectedIndexChanged);
            // 
            // bw_refresh_graph
            // 
            this.bw_refresh_graph.WorkerReportsProgress = true;
            this.bw_refresh_graph.WorkerSupportsCancellation = true;
            this.bw_refresh_graph.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_refresh_graph_DoWork);
            this.bw_refresh_graph.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bw_refresh_graph_ProgressChanged);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Enabled = false;
            this.btnDisconnect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDisconnect.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDisconnect.Location = new System.Drawing.Point(263, 46);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(96, 22);
            this.btnDisconnect.TabIndex = 21;
            this.btnDisconnect.Text = "Disconnetti";
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // btnRec
            // 
            this.btnRec.Enabled = false;
            this.btnRec.Image = global::NorleNor.Properties.Resources.mix_record;
            this.btnRec.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRec.Location = new System.Drawing.Point(3, 239);
            this.btnRec.Name = "btnRec";
            this.btnRec.Size = new System.Drawing.Size(116, 35);
            this.btnRec.TabIndex = 20;
            this.btnRec.Text = "REC";
            this.btnRec.UseVisualStyleBackColor = true;
            this.btnRec.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Image = global::NorleNor.Properties.Resources.player_play;
            this.btnConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConnect.Location = new System.Drawing.Point(263, 18);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(96, 22);
            this.btnConnect.TabIndex = 19;
            this.btnConnect.Text = "Connetti";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // grpTemp
            // 
            this.grpTemp.Controls.Add(this.lblTemp);
            this.grpTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpTemp.Location = new System.Drawing.Point(3, 3);
            this.grpTemp.Name = "grpTemp";
            this.grpTemp.Size = new System.Drawing.Size(100, 44);
            this.grpTemp.TabIndex = 25;
            this.grpTemp.TabStop = false;
            this.grpTemp.Text = "Temperatura";
            this.grpTemp.Visible = false;
            // 
            // lblTemp
            // 
            this.lblTemp.AutoSize = true;
            this.lblTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemp.Location = new System.Drawing.Point(10, 19);
            this.lblTemp.Name = "lblTemp";
            this.lblTemp.Size = new System.Drawing.Size(11, 13);
            this.lblTemp.TabIndex = 0;
            this.lblTemp.Text = "-";
            // 
            // grpTp
            // 
            this.grpTp.Controls.Add(this.lblTP);
            this.grpTp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpTp.Location = new System.Drawing.Point(109, 3);
            this.grpTp.Name = "grpTp";
            this.grpTp.Size = new System.Drawing.Size(100, 44);
            this.grpTp.TabIndex = 26;
            this.grpTp.TabStop = false;
            this.grpTp.Text = "Test Point";
            this.grpTp.Visible = false;
            // 
            // lblTP
            // 
            this.lblTP.AutoSize = true;
            this.lblTP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTP.Location = new System.Drawing.Point(10, 19);
            this.lblTP.Name = "lblTP";
            this.lblTP.Size = new System.Drawing.Size(11, 13);
            this.lblTP.TabIndex = 0;
            this.lblTP.Text = "-";
            // 
            // grpComp
            // 
            this.grpComp.Controls.Add(this.lblCompens);
            this.grpComp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpComp.Location = new System.Drawing.Point(215, 3);
            this.grpComp.Name = "grpComp";
            this.grpComp.Size = new System.Drawing.Size(100, 44);
            this.grpComp.TabIndex = 27;
            this.grpComp.TabStop = false;
            this.grpComp.Text = "Compensazione";
            this.grpComp.Visible = false;
            // 
            // lblCompens
            // 
            this.lblCompens.AutoSize = true;
            this.lblCompens.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompens.Location = new System.Drawing.Point(10, 19);
            this.lblCompens.Name = "lblCompens";
            this.lblCompens.Size = new System.Drawing.Size(11, 13);
            this.lblCompens.TabIndex = 0;
            this.lblCompens.Text = "-";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "ledred");
            this.imageList.Images.SetKeyName(1, "ledyellow");
            this.imageList.Images.SetKeyName(2, "ledgreen");
            // 
            // lblDescRec
            // 
            this.lblDescRec.AutoSize = true;
            this.lblDescRec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescRec.ForeColor = System.Drawing.Color.Red;
            this.lblDescRec.Location = new System.Drawing.Point(125, 247);
            this.lblDescRec.Name = "lblDescRec";
            this.lblDescRec.Size = new System.Drawing.Size(149, 13);
            this.lblDescRec.TabIndex = 28;
            this.lblDescRec.Text = "Registrazione in corso....";
            this.lblDescRec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDescRec.Visible = false;
            // 
            // groupBoxSatSens
            // 
            this.groupBoxSatSens.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSatSens.Controls.Add(this.lblNomeSens);
            this.groupBoxSatSens.Controls.Add(this.btnConnect);
            this.groupBoxSatSens.Controls.Add(this.cmbSensore);
            this.groupBoxSatSens.Controls.Add(this.btnDisconnect);
            this.groupBoxSatSens.Location = new System.Drawing.Point(6, 3);
            this.groupBoxSatSens.Name = "groupBoxSatSens";
            this.groupBoxSatSens.Size = new System.Drawing.Size(368, 74);
            this.groupBoxSatSens.TabIndex = 29;
            this.groupBoxSatSens.TabStop = false;
            this.groupBoxSatSens.Text = "Scelta Satellite / Sensore";
            // 
            // lblNomeSens
            // 
            this.lblNomeSens.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNomeSens.Location = new System.Drawing.Point(13, 45);
            this.lblNomeSens.Name = "lblNomeSens";
            this.lblNomeSens.Size = new System.Drawing.Size(249, 21);
            this.lblNomeSens.TabIndex = 38;
            this.lblNomeSens.Text = "lblNomeSens";
            this.lblNomeSens.Visible = false;
            // 
            // grpPwsp
            // 
            this.grpPwsp.Controls.Add(this.lbl_pwsp);
            this.flowLayoutPanel1.SetFlowBreak(this.grpPwsp, true);
            this.grpPwsp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPwsp.Location = new System.Drawing.Point(3, 53);
            this.grpPwsp.Name = "grpPwsp";
            this.grpPwsp.Size = new System.Drawing.Size(100, 44);
            this.grpPwsp.TabIndex = 32;
            this.grpPwsp.TabStop = false;
            this.grpPwsp.Text = "Alimentazione";
            this.grpPwsp.Visible = false;
            // 
            // lbl_pwsp
            // 
            this.lbl_pwsp.AutoSize = true;
            this.lbl_pwsp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_pwsp.Location = new System.Drawing.Point(10, 19);
            this.lbl_pwsp.Name = "lbl_pwsp";
            this.lbl_pwsp.Size = new System.Drawing.Size(11, 13);
            this.lbl_pwsp.TabIndex = 0;
            this.lbl_pwsp.Text = "-";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.grpTemp);
            this.flowLayoutPanel1.Controls.Add(this.grpTp);
            this.flowLayoutPanel1.Controls.Add(this.grpComp);
            this.flowLayoutPanel1.Controls.Add(this.grpPwsp);
            this.flowLayoutPanel1.Controls.Add(this.pctOc1);
            this.flowLayoutPanel1.Controls.Add(this.pctOc2);
            this.flowLayoutPanel1.Controls.Add(this.pctOc4);
            this.flowLayoutPanel1.Controls.Add(this.pctOc3);
            this.flowLayoutPanel1.Controls.Add(this.pctOc5);
            this.flowLayoutPanel1.Controls.Add(this.pctOc6);
            this.flowLayoutPanel1.Controls.Add(this.pctOc7);
            this.flowLayoutPanel1.Controls.Add(this.pctOc8);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 83);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(368, 150);
            this.flowLayoutPanel1.TabIndex = 33;
            // 
            // pctOc1
            // 
            this.pctOc1.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.pctOc1.ImageKey = "ledred";
            this.pctOc1.ImageList = this.imageList;
            this.pctOc1.Location = new System.Drawing.Point(3, 100);
            this.pctOc1.Name = "pctOc1";
            this.pctOc1.Size = new System.Drawing.Size(50, 35);
            this.pctOc1.TabIndex = 52;
            this.pctOc1.Text = "Allarm";
            this.pctOc1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.pctOc1.Visible = false;
            // 
            // pctOc2
            // 
            this.pctOc2.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.pctOc2.ImageKey = "ledred";
            this.pctOc2.ImageList = this.imageList;
            this.pctOc2.Location = new System.Drawing.Point(59, 100);
            this.pctOc2.Name = "pctOc2";
            this.pctOc2.Size = new System.Drawing.Size(50, 35);
            this.pctOc2.TabIndex = 53;
            this.pctOc2.Text = "Tamper";
            this.pctOc2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.pctOc2.Visible = false;
            // 
            // pctOc4
            // 
            this.pctOc4.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.pctOc4.ImageKey = "ledred";
            this.pctOc4.ImageList = this.imageList;
            this.pctOc4.Location = new System.Drawing.Point(115, 100);
            this.pctOc4.Name = "pctOc4";
            this.pctOc4.Size = new System.Drawing.Size(50, 35);
            this.pctOc4.TabIndex = 55;
            this.pctOc4.Text = "Aux";
            this.pctOc4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.pctOc4.Visible = false;
            // 
            // pctOc3
            // 
            this.pctOc3.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.pctOc3.ImageKey = "ledred";
            this.pctOc3.ImageList = this.imageList;
            this.pctOc3.Location = new System.Drawing.Point(171, 100);
            this.pctOc3.Name = "pctOc3";
            this.pctOc3.Size = new System.Drawing.Size(50, 35);
            this.pctOc3.TabIndex = 54;
            this.pctOc3.Text = "Disq.";
            this.pctOc3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.pctOc3.Visible = false;
            // 
            // pctOc5
            // 
            this.pctOc5.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.pctOc5.ImageKey = "ledred";
            this.pctOc5.ImageList = this.imageList;
            this.pctOc5.Location = new System.Drawing.Point(227, 100);
            this.pctOc5.Name = "pctOc5";
            this.pctOc5.Size = new System.Drawing.Size(50, 35);
            this.pctOc5.TabIndex = 56;
            this.pctOc5.Text = "Antimask";
            this.pctOc5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.pctOc5.Visible = false;
            // 
            // pctOc6
            // 
            this.pctOc6.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.pctOc6.ImageKey = "ledred";
            this.pctOc6.ImageList = this.imageList;
            this.pctOc6.Location = new System.Drawing.Point(283, 100);
            this.pctOc6.Name = "pctOc6";
            this.pctOc6.Size = new System.Drawing.Size(50, 35);
            this.pctOc6.TabIndex = 57;
            this.pctOc6.Text = "Batteria";
            this.pctOc6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.pctOc6.Visible = false;
            // 
            // pctOc7
            // 
            this.pctOc7.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.pctOc7.ImageKey = "ledred";
            this.pctOc7.ImageList = this.imageList;
            this.pctOc7.Location = new System.Drawing.Point(3, 135);
            this.pctOc7.Name = "pctOc7";
            this.pctOc7.Size = new System.Drawing.Size(50, 35);
            this.pctOc7.TabIndex = 58;
            this.pctOc7.Text = "Lenti";
            this.pctOc7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.pctOc7.Visible = false;
            // 
            // timer_max_rec
            // 
            this.timer_max_rec.Tick += new System.EventHandler(this.timer_max_rec_Tick);
            // 
            // lblCloseConnection
            // 
            this.lblCloseConnection.AutoSize = true;
            this.lblCloseConnection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCloseConnection.ForeColor = System.Drawing.Color.Red;
            this.lblCloseConnection.Location = new System.Drawing.Point(125, 261);
            this.lblCloseConnection.Name = "lblCloseConnection";
            this.lblCloseConnection.Size = new System.Drawing.Size(192, 13);
            this.lblCloseConnection.TabIndex = 38;
            this.lblCloseConnection.Text = "Chiusura connessione in corso...";
            this.lblCloseConnection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCloseConnection.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelDateTime,
            this.toolStripStatusImpostaDataOra});
            this.statusStrip1.Location = new System.Drawing.Point(0, 575);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(800, 25);
            this.statusStrip1.TabIndex = 39;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelDateTime
            // 
            this.toolStripStatusLabelDateTime.Name = "toolStripStatusLabelDateTime";
            this.toolStripStatusLabelDateTime.Size = new System.Drawing.Size(96, 20);
            this.toolStripStatusLabelDateTime.Text = "<non collegato>";
            // 
            // toolStripStatusImpostaDataOra
            // 
            this.toolStripStatusImpostaDataOra.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusImpostaDataOra.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.toolStripStatusImpostaDataOra.Enabled = false;
            this.toolStripStatusImpostaDataOra.Image = global::NorleNor.Properties.Resources.kalarm;
            this.toolStripStatusImpostaDataOra.Name = "toolStripStatusImpostaDataOra";
            this.toolStripStatusImpostaDataOra.Size = new System.Drawing.Size(83, 20);
            this.toolStripStatusImpostaDataOra.Text = "Allinea ora";
            this.toolStripStatusImpostaDataOra.Click += new System.EventHandler(this.toolStripStatusImpostaDataOra_Click);
            // 
            // flowPLevel
            // 
            this.flowPLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowPLevel.Location = new System.Drawing.Point(380, 0);
            this.flowPLevel.Name = "flowPLevel";
            this.flowPLevel.Size = new System.Drawing.Size(420, 271);
            this.flowPLevel.TabIndex = 43;
            // 
            // pnlShowWave
            // 
            this.pnlShowWave.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlShowWave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlShowWave.Location = new System.Drawing.Point(0, 279);
            this.pnlShowWave.Name = "pnlShowWave";
            this.pnlShowWave.Size = new System.Drawing.Size(800, 296);
            this.pnlShowWave.TabIndex = 31;
            // 
            // pctOc8
            // 
            this.pctOc8.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.pctOc8.ImageKey = "ledred";
            this.pctOc8.ImageList = this.imageList;
            this.pctOc8.Location = new System.Drawing.Point(59, 135);
            this.pctOc8.Name = "pctOc8";
            this.pctOc8.Size = new System.Drawing.Size(60, 35);
            this.pctOc8.TabIndex = 59;
            this.pctOc8.Text = "microonda";
            this.pctOc8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.pctOc8.Visible = false;
            // 
            // pnlGestSensori
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowPLevel);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lblCloseConnection);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.groupBoxSatSens);
            this.Controls.Add(this.lblDescRec);
            this.Controls.Add(this.btnRec);
            this.Controls.Add(this.pnlShowWave);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "pnlGestSensori";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.pnlGestSensori_Load);
            this.grpTemp.ResumeLayout(false);
            this.grpTemp.PerformLayout();
            this.grpTp.ResumeLayout(false);
            this.grpTp.PerformLayout();
            this.grpComp.ResumeLayout(false);
            this.grpComp.PerformLayout();
            this.groupBoxSatSens.ResumeLayout(false);
            this.grpPwsp.ResumeLayout(false);
            this.grpPwsp.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbSensore;
        private System.ComponentModel.BackgroundWorker bw_refresh_graph;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnRec;
        private System.Windows.Forms.Button btnDisconnect;
        private System.Windows.Forms.GroupBox grpTemp;
        private System.Windows.Forms.Label lblTemp;
        private System.Windows.Forms.GroupBox grpTp;
        private System.Windows.Forms.Label lblTP;
        private System.Windows.Forms.GroupBox grpComp;
        private System.Windows.Forms.Label lblCompens;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Label lblDescRec;
        private System.Windows.Forms.GroupBox groupBoxSatSens;
        private System.Windows.Forms.ToolTip toolTip;
        private NorleNor.Windows.Panels.pnlShowWave pnlShowWave;
        private System.Windows.Forms.GroupBox grpPwsp;
        private System.Windows.Forms.Label lbl_pwsp;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Timer timer_max_rec;
        private System.Windows.Forms.Label lblNomeSens;
        private System.Windows.Forms.Label lblCloseConnection;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelDateTime;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusImpostaDataOra;
        private System.Windows.Forms.FlowLayoutPanel flowPLevel;
        private System.Windows.Forms.Label pctOc1;
        private System.Windows.Forms.Label pctOc2;
        private System.Windows.Forms.Label pctOc3;
        private System.Windows.Forms.Label pctOc4;
        private System.Windows.Forms.Label pctOc5;
        private System.Windows.Forms.Label pctOc6;
        private System.Windows.Forms.Label pctOc7;
        private System.Windows.Forms.Label pctOc8;
    }
}
