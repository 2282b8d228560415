namespace IxnoNia
{
    partial class FormTestLic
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            pictureBoxF2 = new System.Windows.Forms.PictureBox();
            pictureBoxF1 = new System.Windows.Forms.PictureBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            labelFlexMsgs = new System.Windows.Forms.Label();
            checkBoxF2 = new System.Windows.Forms.CheckBox();
            checkBoxF1 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)pictureBoxF2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxF1).BeginInit();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // pictureBoxF2
            // 
            pictureBoxF2.BackColor = System.Drawing.Color.Silver;
            pictureBoxF2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBoxF2.Location = new System.Drawing.Point(28, 80);
            pictureBoxF2.Name = "pictureBoxF2";
            pictureBoxF2.Size = new System.Drawing.Size(32, 30);
            pictureBoxF2.TabIndex = 16;
            pictureBoxF2.TabStop = false;
            // 
            // pictureBoxF1
            // 
            pictureBoxF1.BackColor = System.Drawing.Color.Silver;
            pictureBoxF1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBoxF1.Location = new System.Drawing.Point(28, 38);
            pictureBoxF1.Name = "pictureBoxF1";
            pictureBoxF1.Size = new System.Drawing.Size(32, 30);
            pictureBoxF1.TabIndex = 15;
            pictureBoxF1.TabStop = false;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(labelFlexMsgs);
            groupBox1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            groupBox1.Location = new System.Drawing.Point(28, 115);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(453, 147);
            groupBox1.TabIndex = 14;
            groupBox1.TabStop = false;
            groupBox1.Text = "FLEXnet messages";
            // 
            // labelFlexMsgs
            // 
            labelFlexMsgs.AutoSize = true;
            labelFlexMsgs.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            labelFlexMsgs.Location = new System.Drawing.Point(11, 21);
            labelFlexMsgs.Name = "labelFlexMsgs";
            labelFlexMsgs.Size = new System.Drawing.Size(45, 18);
            labelFlexMsgs.TabIndex = 0;
            labelFlexMsgs.Text = "Ready.";
            // 
            // checkBoxF2
            // 
            checkBoxF2.AutoSize = true;
            checkBoxF2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            checkBoxF2.Location = new System.Drawing.Point(74, 84);
            checkBoxF2.Name = "checkBoxF2";
            checkBoxF2.Size = new System.Drawing.Size(121, 22);
            checkBoxF2.TabIndex = 13;
            checkBoxF2.Text = "Use polygel  239";
            checkBoxF2.UseVisualStyleBackColor = true;
            // 
            // checkBoxF1
            // 
            checkBoxF1.AutoSize = true;
            checkBoxF1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            checkBoxF1.Location = new System.Drawing.Point(74, 43);
            checkBoxF1.Name = "checkBoxF1";
            checkBoxF1.Size = new System.Drawing.Size(92, 22);
            checkBoxF1.TabIndex = 12;
            checkBoxF1.Text = "Use polygel";
            checkBoxF1.UseVisualStyleBackColor = true;
            checkBoxF1.CheckedChanged += checkBoxF1_CheckedChanged;
            // 
            // FormTestLic
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 450);
            Controls.Add(pictureBoxF2);
            Controls.Add(pictureBoxF1);
            Controls.Add(groupBox1);
            Controls.Add(checkBoxF2);
            Controls.Add(checkBoxF1);
            Name = "FormTestLic";
            Text = "FormTestLic";
            ((System.ComponentModel.ISupportInitialize)pictureBoxF2).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxF1).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxF2;
        private System.Windows.Forms.PictureBox pictureBoxF1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelFlexMsgs;
        private System.Windows.Forms.CheckBox checkBoxF2;
        private System.Windows.Forms.CheckBox checkBoxF1;
    }
}
