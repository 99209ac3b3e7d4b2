namespace ElneRio
{
    partial class RemoveProductLinkForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.rbBySystemCode = new System.Windows.Forms.RadioButton();
            this.rbByProduct = new System.Windows.Forms.RadioButton();
            this.pnSystemCode = new System.Windows.Forms.Panel();
            this.tbSystemCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnProduct = new System.Windows.Forms.Panel();
            this.tbProductVariationId = new System.Windows.Forms.TextBox();
            this.tbProductId = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.pnSystemCode.SuspendLayout();
            this.pnProduct.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(310, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Usuń powiązanie towaru z produktem w sklepie";
            // 
            // rbBySystemCode
            // 
            this.rbBySystemCode.AutoSize = true;
            this.rbBySystemCode.Checked = true;
            this.rbBySystemCode.Location = new System.Drawing.Point(15, 38);
            this.rbBySystemCode.Name = "rbBySystemCode";
            this.rbBySystemCode.Size = new System.Drawing.Size(231, 17);
            this.rbBySystemCode.TabIndex = 2;
            this.rbBySystemCode.TabStop = true;
            this.rbBySystemCode.Text = "Wyszukaj powiązanie wg towaru w WF-MAG";
            this.rbBySystemCode.UseVisualStyleBackColor = true;
            this.rbBySystemCode.CheckedChanged += new System.EventHandler(this.rbBySystemCode_CheckedChanged);
            // 
            // pnSystemCode
            // 
            this.pnSystemCode.Controls.Add(this.tbSystemCode);
            this.pnSystemCode.Controls.Add(this.label2);
            this.pnSystemCode.Location = new System.Drawing.Point(10, 58);
            this.pnSystemCode.Name = "pnSystemCode";
            this.pnSystemCode.Size = new System.Drawing.Size(375, 30);
            this.pnSystemCode.TabIndex = 3;
            // 
            // tbSystemCode
            // 
            this.tbSystemCode.Location = new System.Drawing.Point(228, 4);
            this.tbSystemCode.Name = "tbSystemCode";
            this.tbSystemCode.Size = new System.Drawing.Size(135, 20);
            this.tbSystemCode.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Indeks katalogowy towaru w WF-MAG:";
            // 
            // rbByProduct
            // 
            this.rbByProduct.AutoSize = true;
            this.rbByProduct.Location = new System.Drawing.Point(15, 98);
            this.rbByProduct.Name = "rbByProduct";
            this.rbByProduct.Size = new System.Drawing.Size(226, 17);
            this.rbByProduct.TabIndex = 4;
            this.rbByProduct.Text = "Wyszukaj powiązanie wg produktu w sklepie";
            this.rbByProduct.UseVisualStyleBackColor = true;
            // 
            // pnProduct
            // 
            this.pnProduct.Controls.Add(this.tbProductVariationId);
            this.pnProduct.Controls.Add(this.tbProductId);
            this.pnProduct.Controls.Add(this.label4);
            this.pnProduct.Controls.Add(this.label3);
            this.pnProduct.Enabled = false;
            this.pnProduct.Location = new System.Drawing.Point(10, 118);
            this.pnProduct.Name = "pnProduct";
            this.pnProduct.Size = new System.Drawing.Size(375, 66);
            this.pnProduct.TabIndex = 5;
            // 
            // tbProductId
            // 
            this.tbProductId.Location = new System.Drawing.Point(228, 4);
            this.tbProductId.Name = "tbProductId";
            this.tbProductId.Size = new System.Drawing.Size(135, 20);
            this.tbProductId.TabIndex = 1;
            // 
            // tbProductVariationId
            // 
            this.tbProductVariationId.Location = new System.Drawing.Point(228, 33);
            this.tbProductVariationId.Name = "tbProductVariationId";
            this.tbProductVariationId.Size = new System.Drawing.Size(135, 20);
            this.tbProductVariationId.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "ID produktu w sklepie:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(2, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(217, 26);
            this.label4.TabIndex = 2;
            this.label4.Text = "ID wariantu produktu (kombinacji atrybutów):\r\n(puste pole - wszystkie warianty)";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(169, 200);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(135, 23);
            this.button1.TabIndex = 6;
            this.button1.Text = "Usuń powiązanie";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(310, 200);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "Zamknij";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // RemoveProductLinkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 236);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pnProduct);
            this.Controls.Add(this.rbByProduct);
            this.Controls.Add(this.pnSystemCode);
            this.Controls.Add(this.rbBySystemCode);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemoveProductLinkForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Usuwanie powiązania produktu";
            this.pnSystemCode.ResumeLayout(false);
            this.pnSystemCode.PerformLayout();
            this.pnProduct.ResumeLayout(false);
            this.pnProduct.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbBySystemCode;
        private System.Windows.Forms.RadioButton rbByProduct;
        private System.Windows.Forms.Panel pnSystemCode;
        private System.Windows.Forms.TextBox tbSystemCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnProduct;
        private System.Windows.Forms.TextBox tbProductVariationId;
        private System.Windows.Forms.TextBox tbProductId;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
