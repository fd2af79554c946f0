namespace NorvoTor
{
    partial class NamesControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NamesControl));
            this.RangeNames = new System.Windows.Forms.CheckedListBox();
            this.UpdateRange = new System.Windows.Forms.Button();
            this.Calrinia = new System.Windows.Forms.Label();
            this.refreshCheckList = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // RangeNames
            // 
            this.RangeNames.BackColor = System.Drawing.SystemColors.ControlLight;
            this.RangeNames.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RangeNames.CheckOnClick = true;
            this.RangeNames.ForeColor = System.Drawing.Color.Black;
            this.RangeNames.Location = new System.Drawing.Point(30, 63);
            this.RangeNames.MaximumSize = new System.Drawing.Size(150, 400);
            this.RangeNames.MinimumSize = new System.Drawing.Size(91, 15);
            this.RangeNames.Name = "RangeNames";
            this.RangeNames.Size = new System.Drawing.Size(150, 285);
            this.RangeNames.TabIndex = 0;
            // 
            // UpdateRange
            // 
            this.UpdateRange.AllowDrop = true;
            this.UpdateRange.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.UpdateRange.FlatAppearance.BorderSize = 0;
            this.UpdateRange.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.UpdateRange.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.UpdateRange.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.UpdateRange.Location = new System.Drawing.Point(90, 362);
            this.UpdateRange.Margin = new System.Windows.Forms.Padding(3, 3, 15, 15);
            this.UpdateRange.Name = "UpdateRange";
            this.UpdateRange.Size = new System.Drawing.Size(105, 23);
            this.UpdateRange.TabIndex = 1;
            this.UpdateRange.Text = "Update";
            this.UpdateRange.UseVisualStyleBackColor = false;
            this.UpdateRange.Click += new System.EventHandler(this.UpdateRange_Click);
            // 
            // Calrinia
            // 
            this.Calrinia.AutoSize = true;
            this.Calrinia.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Calrinia.ForeColor = System.Drawing.Color.Black;
            this.Calrinia.Location = new System.Drawing.Point(25, 19);
            this.Calrinia.Name = "Calrinia";
            this.Calrinia.Size = new System.Drawing.Size(93, 26);
            this.Calrinia.TabIndex = 2;
            this.Calrinia.Text = "Ranges:";
            this.Calrinia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // refreshCheckList
            // 
            this.refreshCheckList.AllowDrop = true;
            this.refreshCheckList.BackColor = System.Drawing.Color.Transparent;
            this.refreshCheckList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("refreshCheckList.BackgroundImage")));
            this.refreshCheckList.FlatAppearance.BorderColor = System.Drawing.Color.Green;
            this.refreshCheckList.FlatAppearance.BorderSize = 0;
            this.refreshCheckList.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.refreshCheckList.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.refreshCheckList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.refreshCheckList.Location = new System.Drawing.Point(146, 54);
            this.refreshCheckList.Margin = new System.Windows.Forms.Padding(3, 3, 15, 15);
            this.refreshCheckList.Name = "refreshCheckList";
            this.refreshCheckList.Size = new System.Drawing.Size(34, 30);
            this.refreshCheckList.TabIndex = 3;
            this.refreshCheckList.UseVisualStyleBackColor = false;
            this.refreshCheckList.Click += new System.EventHandler(this.refreshCheckList_Click);
            // 
            // NamesControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(210, 400);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.refreshCheckList);
            this.Controls.Add(this.Calrinia);
            this.Controls.Add(this.UpdateRange);
            this.Controls.Add(this.RangeNames);
            this.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Margin = new System.Windows.Forms.Padding(15);
            this.MinimumSize = new System.Drawing.Size(210, 400);
            this.Name = "NamesControl";
            this.Size = new System.Drawing.Size(210, 400);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckedListBox RangeNames;
        private System.Windows.Forms.Button UpdateRange;
        private System.Windows.Forms.Label Calrinia;
        private System.Windows.Forms.Button refreshCheckList;
    }
}
