namespace ElneRio
{
    partial class ProductLinkAddForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductLinkAddForm));
            this.label1 = new System.Windows.Forms.Label();
            this.tbSystemCode = new System.Windows.Forms.TextBox();
            this.tbProductId = new System.Windows.Forms.TextBox();
            this.tbProductVariationId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.pnConversion = new System.Windows.Forms.Panel();
            this.cbUnit = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbQuantityRate = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chWithConversion = new System.Windows.Forms.CheckBox();
            this.pnConversion.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(319, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Utwórz nowe powiązanie towaru z produktem w sklepie";
            // 
            // tbSystemCode
            // 
            this.tbSystemCode.Location = new System.Drawing.Point(238, 58);
            this.tbSystemCode.Name = "tbSystemCode";
            this.tbSystemCode.Size = new System.Drawing.Size(135, 20);
            this.tbSystemCode.TabIndex = 2;
            // 
            // tbProductId
            // 
            this.tbProductId.Location = new System.Drawing.Point(238, 87);
            this.tbProductId.Name = "tbProductId";
            this.tbProductId.Size = new System.Drawing.Size(135, 20);
            this.tbProductId.TabIndex = 3;
            // 
            // tbProductVariationId
            // 
            this.tbProductVariationId.Location = new System.Drawing.Point(238, 116);
            this.tbProductVariationId.Name = "tbProductVariationId";
            this.tbProductVariationId.Size = new System.Drawing.Size(135, 20);
            this.tbProductVariationId.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Indeks katalogowy towaru w WF-MAG:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "ID produktu w sklepie:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 119);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(217, 26);
            this.label4.TabIndex = 7;
            this.label4.Text = "ID wariantu produktu (kombinacji atrybutów):\r\n(0 jeśli produkt nie posiada wariantów)";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(238, 269);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(135, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "Utwórz powiązanie";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // pnConversion
            // 
            this.pnConversion.Controls.Add(this.cbUnit);
            this.pnConversion.Controls.Add(this.label6);
            this.pnConversion.Controls.Add(this.tbQuantityRate);
            this.pnConversion.Controls.Add(this.label5);
            this.pnConversion.Location = new System.Drawing.Point(10, 190);
            this.pnConversion.Name = "pnConversion";
            this.pnConversion.Size = new System.Drawing.Size(375, 68);
            this.pnConversion.TabIndex = 16;
            this.pnConversion.Visible = false;
            // 
            // cbUnit
            // 
            this.cbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnit.FormattingEnabled = true;
            this.cbUnit.Location = new System.Drawing.Point(228, 32);
            this.cbUnit.Name = "cbUnit";
            this.cbUnit.Size = new System.Drawing.Size(135, 21);
            this.cbUnit.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(26, 35);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(136, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Zamień jednostkę miary na:";
            // 
            // tbQuantityRate
            // 
            this.tbQuantityRate.Location = new System.Drawing.Point(228, 3);
            this.tbQuantityRate.Name = "tbQuantityRate";
            this.tbQuantityRate.Size = new System.Drawing.Size(135, 20);
            this.tbQuantityRate.TabIndex = 11;
            this.tbQuantityRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(26, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(169, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Przeliczaj ilość wg współczynnika:";
            // 
            // chWithConversion
            // 
            this.chWithConversion.AutoSize = true;
            this.chWithConversion.Location = new System.Drawing.Point(15, 168);
            this.chWithConversion.Name = "chWithConversion";
            this.chWithConversion.Size = new System.Drawing.Size(174, 17);
            this.chWithConversion.TabIndex = 15;
            this.chWithConversion.Text = "Utwórz powiązanie z konwersją";
            this.chWithConversion.UseVisualStyleBackColor = true;
            this.chWithConversion.Visible = false;
            this.chWithConversion.CheckedChanged += new System.EventHandler(this.chWithConversion_CheckedChanged);
            // 
            // ProductLinkAddForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 306);
            this.Controls.Add(this.pnConversion);
            this.Controls.Add(this.chWithConversion);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbProductVariationId);
            this.Controls.Add(this.tbProductId);
            this.Controls.Add(this.tbSystemCode);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductLinkAddForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nowe powiązanie produktu";
            this.Load += new System.EventHandler(this.ProductLinkAddForm_Load);
            this.pnConversion.ResumeLayout(false);
            this.pnConversion.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbSystemCode;
        private System.Windows.Forms.TextBox tbProductId;
        private System.Windows.Forms.TextBox tbProductVariationId;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel pnConversion;
        private System.Windows.Forms.ComboBox cbUnit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbQuantityRate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chWithConversion;
    }
}
