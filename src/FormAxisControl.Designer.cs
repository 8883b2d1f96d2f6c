namespace CustomerMachine
{
    partial class FormAxisControl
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

        private void InitializeComponent()
        {
            this.axisControl1 = new CustomerMachine.AxisControl();
            this.SuspendLayout();
            // 
            // axisControl1
            // 
            this.axisControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axisControl1.Location = new System.Drawing.Point(0, 0);
            this.axisControl1.Name = "axisControl1";
            this.axisControl1.Size = new System.Drawing.Size(800, 205);
            this.axisControl1.TabIndex = 0;
            // 
            // FormAxisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 205);
            this.ControlBox = false;
            this.Controls.Add(this.axisControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormAxisControl";
            this.Text = "Form1";
            this.ResumeLayout(false);
        }

        private AxisControl axisControl1;
    }
}
