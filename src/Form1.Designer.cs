namespace Tree
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.btnStart = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnNy = new System.Windows.Forms.Button();
            this.txtNy = new System.Windows.Forms.TextBox();
            this.btnDeleteTree = new System.Windows.Forms.Button();
            this.btnRandom = new System.Windows.Forms.Button();
            this.btnLeftSingleRotation = new System.Windows.Forms.Button();
            this.btnRightSingleRotation = new System.Windows.Forms.Button();
            this.btnLeftDoubleRotation = new System.Windows.Forms.Button();
            this.btnRightDoubleRotation = new System.Windows.Forms.Button();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.lblAnimationTempo = new System.Windows.Forms.Label();
            this.btnSlet = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStart.Location = new System.Drawing.Point(12, 12);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(76, 35);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.button1_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Location = new System.Drawing.Point(106, 53);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1158, 481);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // btnNy
            // 
            this.btnNy.Location = new System.Drawing.Point(12, 285);
            this.btnNy.Name = "btnNy";
            this.btnNy.Size = new System.Drawing.Size(75, 23);
            this.btnNy.TabIndex = 3;
            this.btnNy.Text = "Indsæt";
            this.btnNy.UseVisualStyleBackColor = true;
            this.btnNy.Visible = false;
            this.btnNy.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // txtNy
            // 
            this.txtNy.Location = new System.Drawing.Point(12, 315);
            this.txtNy.Name = "txtNy";
            this.txtNy.Size = new System.Drawing.Size(75, 20);
            this.txtNy.TabIndex = 4;
            this.txtNy.Visible = false;
            // 
            // btnDeleteTree
            // 
            this.btnDeleteTree.Location = new System.Drawing.Point(12, 370);
            this.btnDeleteTree.Name = "btnDeleteTree";
            this.btnDeleteTree.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteTree.TabIndex = 5;
            this.btnDeleteTree.Text = "Slet træ";
            this.btnDeleteTree.UseVisualStyleBackColor = true;
            this.btnDeleteTree.Visible = false;
            this.btnDeleteTree.Click += new System.EventHandler(this.btnDeleteTree_Click);
            // 
            // btnRandom
            // 
            this.btnRandom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRandom.Location = new System.Drawing.Point(12, 53);
            this.btnRandom.Name = "btnRandom";
            this.btnRandom.Size = new System.Drawing.Size(76, 75);
            this.btnRandom.TabIndex = 6;
            this.btnRandom.Text = "Indsæt random (0-99)";
            this.btnRandom.UseVisualStyleBackColor = true;
            this.btnRandom.Visible = false;
            this.btnRandom.Click += new System.EventHandler(this.btnRandom_Click);
            // 
            // btnLeftSingleRotation
            // 
            this.btnLeftSingleRotation.Location = new System.Drawing.Point(416, 0);
            this.btnLeftSingleRotation.Name = "btnLeftSingleRotation";
            this.btnLeftSingleRotation.Size = new System.Drawing.Size(120, 40);
            this.btnLeftSingleRotation.TabIndex = 7;
            this.btnLeftSingleRotation.Text = "LeftSingle (Left-Left-Rotation)";
            this.btnLeftSingleRotation.UseVisualStyleBackColor = true;
            this.btnLeftSingleRotation.Visible = false;
            this.btnLeftSingleRotation.Click += new System.EventHandler(this.btnLeftSingleRotation_Click);
            // 
            // btnRightSingleRotation
            // 
            this.btnRightSingleRotation.Location = new System.Drawing.Point(930, 0);
            this.btnRightSingleRotation.Name = "btnRightSingleRotation";
            this.btnRightSingleRotation.Size = new System.Drawing.Size(120, 40);
            this.btnRightSingleRotation.TabIndex = 8;
            this.btnRightSingleRotation.Text = "RightSingle (Right-Right Rotation)";
            this.btnRightSingleRotation.UseVisualStyleBackColor = true;
            this.btnRightSingleRotation.Visible = false;
            this.btnRightSingleRotation.Click += new System.EventHandler(this.btnRightSingleRotation_Click);
            // 
            // btnLeftDoubleRotation
            // 
            this.btnLeftDoubleRotation.Location = new System.Drawing.Point(284, 0);
            this.btnLeftDoubleRotation.Name = "btnLeftDoubleRotation";
            this.btnLeftDoubleRotation.Size = new System.Drawing.Size(120, 40);
            this.btnLeftDoubleRotation.TabIndex = 9;
            this.btnLeftDoubleRotation.Text = "LeftDouble (Left-Right Rotation)";
            this.btnLeftDoubleRotation.UseVisualStyleBackColor = true;
            this.btnLeftDoubleRotation.Visible = false;
            this.btnLeftDoubleRotation.Click += new System.EventHandler(this.btnLeftDoubleRotation_Click);
            // 
            // btnRightDoubleRotation
            // 
            this.btnRightDoubleRotation.Location = new System.Drawing.Point(794, 0);
            this.btnRightDoubleRotation.Name = "btnRightDoubleRotation";
            this.btnRightDoubleRotation.Size = new System.Drawing.Size(120, 40);
            this.btnRightDoubleRotation.TabIndex = 10;
            this.btnRightDoubleRotation.Text = "RightDouble (Right-Left Rotation)";
            this.btnRightDoubleRotation.UseVisualStyleBackColor = true;
            this.btnRightDoubleRotation.Visible = false;
            this.btnRightDoubleRotation.Click += new System.EventHandler(this.btnRightDoubleRotation_Click);
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(585, 2);
            this.trackBar1.Maximum = 200;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(135, 45);
            this.trackBar1.TabIndex = 11;
            this.trackBar1.Visible = false;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // lblAnimationTempo
            // 
            this.lblAnimationTempo.AutoSize = true;
            this.lblAnimationTempo.Location = new System.Drawing.Point(610, 33);
            this.lblAnimationTempo.Name = "lblAnimationTempo";
            this.lblAnimationTempo.Size = new System.Drawing.Size(89, 13);
            this.lblAnimationTempo.TabIndex = 12;
            this.lblAnimationTempo.Text = "Animation-Tempo";
            this.lblAnimationTempo.Visible = false;
            // 
            // btnSlet
            // 
            this.btnSlet.Location = new System.Drawing.Point(12, 341);
            this.btnSlet.Name = "btnSlet";
            this.btnSlet.Size = new System.Drawing.Size(75, 23);
            this.btnSlet.TabIndex = 13;
            this.btnSlet.Text = "Slet";
            this.btnSlet.UseVisualStyleBackColor = true;
            this.btnSlet.Visible = false;
            this.btnSlet.Click += new System.EventHandler(this.btnSlet_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1276, 545);
            this.Controls.Add(this.btnSlet);
            this.Controls.Add(this.lblAnimationTempo);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.btnRightDoubleRotation);
            this.Controls.Add(this.btnLeftDoubleRotation);
            this.Controls.Add(this.btnRightSingleRotation);
            this.Controls.Add(this.btnLeftSingleRotation);
            this.Controls.Add(this.btnRandom);
            this.Controls.Add(this.btnDeleteTree);
            this.Controls.Add(this.txtNy);
            this.Controls.Add(this.btnNy);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnStart);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "AVL Tree (Ole K. Berg) 27. februar 2013";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnNy;
        private System.Windows.Forms.TextBox txtNy;
        private System.Windows.Forms.Button btnDeleteTree;
        private System.Windows.Forms.Button btnRandom;
        private System.Windows.Forms.Button btnLeftSingleRotation;
        private System.Windows.Forms.Button btnRightSingleRotation;
        private System.Windows.Forms.Button btnLeftDoubleRotation;
        private System.Windows.Forms.Button btnRightDoubleRotation;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Label lblAnimationTempo;
        private System.Windows.Forms.Button btnSlet;
    }
}
