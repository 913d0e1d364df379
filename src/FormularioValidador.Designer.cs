namespace ValidarEstructuraArchivosZALVINIA
{
    partial class FormularioValidador
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Método necesario para admitir el Diseñador.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormularioValidador));
            this.lblTipoArchivo = new System.Windows.Forms.Label();
            this.lblCargaArchivo = new System.Windows.Forms.Label();
            this.ddlTipoArchivo = new System.Windows.Forms.ComboBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnCargarArchivo = new System.Windows.Forms.Button();
            this.btnValidar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.dgvResultadoValidacion = new System.Windows.Forms.DataGridView();
            this.txtRutaArchivo = new System.Windows.Forms.TextBox();
            this.imgCheck = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResultadoValidacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCheck)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTipoArchivo
            // 
            this.lblTipoArchivo.AutoSize = true;
            this.lblTipoArchivo.Location = new System.Drawing.Point(22, 31);
            this.lblTipoArchivo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTipoArchivo.Name = "lblTipoArchivo";
            this.lblTipoArchivo.Size = new System.Drawing.Size(69, 13);
            this.lblTipoArchivo.TabIndex = 0;
            this.lblTipoArchivo.Text = "Tipo archivo:";
            // 
            // lblCargaArchivo
            // 
            this.lblCargaArchivo.AutoSize = true;
            this.lblCargaArchivo.Location = new System.Drawing.Point(11, 60);
            this.lblCargaArchivo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCargaArchivo.Name = "lblCargaArchivo";
            this.lblCargaArchivo.Size = new System.Drawing.Size(79, 13);
            this.lblCargaArchivo.TabIndex = 1;
            this.lblCargaArchivo.Text = "Cargar archivo:";
            // 
            // ddlTipoArchivo
            // 
            this.ddlTipoArchivo.FormattingEnabled = true;
            this.ddlTipoArchivo.Location = new System.Drawing.Point(94, 28);
            this.ddlTipoArchivo.Margin = new System.Windows.Forms.Padding(2);
            this.ddlTipoArchivo.Name = "ddlTipoArchivo";
            this.ddlTipoArchivo.Size = new System.Drawing.Size(288, 21);
            this.ddlTipoArchivo.TabIndex = 2;
            this.ddlTipoArchivo.SelectedIndexChanged += new System.EventHandler(this.DdlTipoArchivo_SelectedIndexChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnCargarArchivo
            // 
            this.btnCargarArchivo.Location = new System.Drawing.Point(325, 58);
            this.btnCargarArchivo.Margin = new System.Windows.Forms.Padding(2);
            this.btnCargarArchivo.Name = "btnCargarArchivo";
            this.btnCargarArchivo.Size = new System.Drawing.Size(56, 21);
            this.btnCargarArchivo.TabIndex = 3;
            this.btnCargarArchivo.Text = "Cargar";
            this.btnCargarArchivo.UseVisualStyleBackColor = true;
            this.btnCargarArchivo.Click += new System.EventHandler(this.BtnCargarArchivo_Click);
            // 
            // btnValidar
            // 
            this.btnValidar.Location = new System.Drawing.Point(246, 94);
            this.btnValidar.Margin = new System.Windows.Forms.Padding(2);
            this.btnValidar.Name = "btnValidar";
            this.btnValidar.Size = new System.Drawing.Size(65, 24);
            this.btnValidar.TabIndex = 5;
            this.btnValidar.Text = "Validar";
            this.btnValidar.UseVisualStyleBackColor = true;
            this.btnValidar.Click += new System.EventHandler(this.BtnValidar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(316, 94);
            this.btnCancelar.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(65, 24);
            this.btnCancelar.TabIndex = 6;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.BtnCancelar_Click);
            // 
            // lblMensaje
            // 
            this.lblMensaje.AutoSize = true;
            this.lblMensaje.Location = new System.Drawing.Point(9, 135);
            this.lblMensaje.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(47, 13);
            this.lblMensaje.TabIndex = 7;
            this.lblMensaje.Text = "Mensaje";
            // 
            // dgvResultadoValidacion
            // 
            this.dgvResultadoValidacion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvResultadoValidacion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResultadoValidacion.Location = new System.Drawing.Point(9, 163);
            this.dgvResultadoValidacion.Margin = new System.Windows.Forms.Padding(2);
            this.dgvResultadoValidacion.Name = "dgvResultadoValidacion";
            this.dgvResultadoValidacion.RowHeadersWidth = 51;
            this.dgvResultadoValidacion.RowTemplate.Height = 24;
            this.dgvResultadoValidacion.Size = new System.Drawing.Size(582, 192);
            this.dgvResultadoValidacion.TabIndex = 8;
            // 
            // txtRutaArchivo
            // 
            this.txtRutaArchivo.Location = new System.Drawing.Point(94, 58);
            this.txtRutaArchivo.Margin = new System.Windows.Forms.Padding(2);
            this.txtRutaArchivo.Name = "txtRutaArchivo";
            this.txtRutaArchivo.Size = new System.Drawing.Size(227, 20);
            this.txtRutaArchivo.TabIndex = 9;
            // 
            // imgCheck
            // 
            this.imgCheck.Image = ((System.Drawing.Image)(resources.GetObject("imgCheck.Image")));
            this.imgCheck.Location = new System.Drawing.Point(241, 133);
            this.imgCheck.Margin = new System.Windows.Forms.Padding(2);
            this.imgCheck.Name = "imgCheck";
            this.imgCheck.Size = new System.Drawing.Size(19, 20);
            this.imgCheck.TabIndex = 10;
            this.imgCheck.TabStop = false;
            // 
            // FormularioValidador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 366);
            this.Controls.Add(this.imgCheck);
            this.Controls.Add(this.txtRutaArchivo);
            this.Controls.Add(this.dgvResultadoValidacion);
            this.Controls.Add(this.lblMensaje);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnValidar);
            this.Controls.Add(this.btnCargarArchivo);
            this.Controls.Add(this.ddlTipoArchivo);
            this.Controls.Add(this.lblCargaArchivo);
            this.Controls.Add(this.lblTipoArchivo);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(616, 405);
            this.Name = "FormularioValidador";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Validador de Estructuras de Archivos - v1.0";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormularioValidador_HelpButtonClicked);
            this.Load += new System.EventHandler(this.FormularioValidador_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormularioValidador_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dgvResultadoValidacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCheck)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTipoArchivo;
        private System.Windows.Forms.Label lblCargaArchivo;
        private System.Windows.Forms.ComboBox ddlTipoArchivo;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btnCargarArchivo;
        private System.Windows.Forms.Button btnValidar;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Label lblMensaje;
        private System.Windows.Forms.DataGridView dgvResultadoValidacion;
        private System.Windows.Forms.TextBox txtRutaArchivo;
        private System.Windows.Forms.PictureBox imgCheck;
    }
}
