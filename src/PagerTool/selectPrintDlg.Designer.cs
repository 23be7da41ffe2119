using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace PagerTool
{
	public class selectPrintDlg: Form
	{
		private ResourceManager thisRm;
		
		/// <summary>
		/// Dialog type, 1 = with log, 3 = settings only
		/// </summary>
		private int 	intDlgType;

		/// <summary>
		/// This print dialog was opened for a preview
		/// </summary>
		public	bool	isPreview;

		private Button bPrint;
		private Button bCancel;
		private Label label1;
		private CheckBox cbLog;
		private CheckBox cbTransmitters;
		private CheckBox cbSettings;
		private PrintSettings printCfg;
		public NumericUpDown numLogStart;
		public NumericUpDown numLogEnd;
        public Label label4;
        private Button bPreview;
        private Container components;
		
		/// <summary>
		/// Class constructor
		/// </summary>
		/// <param name="thisRm"></param>
		/// <param name="thisPrintCfg"></param>
		/// <param name="intDlgTypeParam"></param>

		public selectPrintDlg (ResourceManager thisRm, PrintSettings thisPrintCfg, int intDlgTypeParam)
		{
			bool constructed = false;
			try
			{
				intDlgType = intDlgTypeParam;
				isPreview = false;
				this.thisRm = thisRm;
				this.InitializeComponent();
				bPreview.Text = this.thisRm.GetString ("frm_print_preview");
				bPrint.Text = this.thisRm.GetString ("frm_print3");
				bCancel.Text = this.thisRm.GetString ("frm_cancel");
				label1.Text = this.thisRm.GetString ("frm_printselection");
				cbLog.Text = this.thisRm.GetString ("frm_log");
				cbLog.Visible = (intDlgType == 1);
				cbSettings.Visible = (intDlgType != 3);
                string strText;
				if (intDlgTypeParam == 3)
				{
					strText = this.thisRm.GetString ("frm_settings1");
				}
				else
				{
					strText = this.thisRm.GetString ("frm_senders");
				}
				cbTransmitters.Text = strText;
				cbSettings.Text = this.thisRm.GetString ("frm_settings1");
				label4.Text = this.thisRm.GetString ("frm_tot");
				this.Text = this.thisRm.GetString ("frm_print3");
				printCfg = thisPrintCfg;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose (true);
				}
			}
		}
		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(selectPrintDlg));
            this.bPrint = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cbLog = new System.Windows.Forms.CheckBox();
            this.cbTransmitters = new System.Windows.Forms.CheckBox();
            this.cbSettings = new System.Windows.Forms.CheckBox();
            this.numLogStart = new System.Windows.Forms.NumericUpDown();
            this.numLogEnd = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.bPreview = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numLogStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLogEnd)).BeginInit();
            this.SuspendLayout();
            // 
            // bPrint
            // 
            this.bPrint.Location = new System.Drawing.Point(101, 96);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(75, 23);
            this.bPrint.TabIndex = 0;
            this.bPrint.Text = "Afdrukken";
            this.bPrint.UseVisualStyleBackColor = true;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(182, 96);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 1;
            this.bCancel.Text = "Annuleren";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(158, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Selecteer te printen onderdelen:";
            // 
            // cbLog
            // 
            this.cbLog.AutoSize = true;
            this.cbLog.Checked = true;
            this.cbLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLog.Location = new System.Drawing.Point(12, 72);
            this.cbLog.Name = "cbLog";
            this.cbLog.Size = new System.Drawing.Size(68, 17);
            this.cbLog.TabIndex = 4;
            this.cbLog.Text = "Logboek";
            this.cbLog.UseVisualStyleBackColor = true;
            // 
            // cbTransmitters
            // 
            this.cbTransmitters.AutoSize = true;
            this.cbTransmitters.Checked = true;
            this.cbTransmitters.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTransmitters.Location = new System.Drawing.Point(12, 25);
            this.cbTransmitters.Name = "cbTransmitters";
            this.cbTransmitters.Size = new System.Drawing.Size(65, 17);
            this.cbTransmitters.TabIndex = 6;
            this.cbTransmitters.Text = "Zenders";
            this.cbTransmitters.UseVisualStyleBackColor = true;
            // 
            // cbSettings
            // 
            this.cbSettings.AutoSize = true;
            this.cbSettings.Checked = true;
            this.cbSettings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSettings.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbSettings.Location = new System.Drawing.Point(12, 48);
            this.cbSettings.Name = "cbSettings";
            this.cbSettings.Size = new System.Drawing.Size(79, 17);
            this.cbSettings.TabIndex = 6;
            this.cbSettings.Text = "Instellingen";
            this.cbSettings.UseVisualStyleBackColor = true;
            // 
            // numLogStart
            // 
            this.numLogStart.Location = new System.Drawing.Point(90, 70);
            this.numLogStart.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numLogStart.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numLogStart.Name = "numLogStart";
            this.numLogStart.Size = new System.Drawing.Size(44, 20);
            this.numLogStart.TabIndex = 7;
            this.numLogStart.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numLogStart.ValueChanged += new System.EventHandler(this.numLogStart_ValueChanged);
            this.numLogStart.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numLogStart_KeyUp);
            // 
            // numLogEnd
            // 
            this.numLogEnd.Location = new System.Drawing.Point(182, 70);
            this.numLogEnd.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numLogEnd.Name = "numLogEnd";
            this.numLogEnd.Size = new System.Drawing.Size(49, 20);
            this.numLogEnd.TabIndex = 8;
            this.numLogEnd.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numLogEnd.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numLogEnd_KeyUp);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(139, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(19, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "tot";
            // 
            // bPreview
            // 
            this.bPreview.Location = new System.Drawing.Point(20, 96);
            this.bPreview.Name = "bPreview";
            this.bPreview.Size = new System.Drawing.Size(75, 23);
            this.bPreview.TabIndex = 10;
            this.bPreview.Text = "Voorbeeld";
            this.bPreview.UseVisualStyleBackColor = true;
            this.bPreview.Click += new System.EventHandler(this.bPreview_Click);
            // 
            // selectPrintDlg
            // 
            this.AcceptButton = this.bPrint;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(263, 129);
            this.Controls.Add(this.bPreview);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numLogEnd);
            this.Controls.Add(this.numLogStart);
            this.Controls.Add(this.cbSettings);
            this.Controls.Add(this.cbTransmitters);
            this.Controls.Add(this.cbLog);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bPrint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "selectPrintDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Afdrukken";
            ((System.ComponentModel.ISupportInitialize)(this.numLogStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLogEnd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		private void bPreview_Click(object sender, EventArgs e)
		{
			isPreview = true;
			if (cbTransmitters.Checked)
			{
				printCfg.bPrintZenders = true;
			}
			else
			{
				printCfg.bPrintZenders = false;
			}
			if (cbSettings.Checked)
			{
				printCfg.bPrintSettings = true;
			}
			else
			{
				printCfg.bPrintSettings = false;
			}
			if (cbLog.Checked)
			{
				printCfg.bPrintLog = true;
			}
			else
			{
				printCfg.bPrintLog = false;
			}
			printCfg.iLogPrintStart = Convert.ToInt16(numLogStart.Value);
			printCfg.iLogPrintEnd = Convert.ToInt16(numLogEnd.Value);
			base.DialogResult = DialogResult.OK;
		}
		
		private void bPrint_Click(object sender, EventArgs e)
		{
			if (cbTransmitters.Checked)
			{
				printCfg.bPrintZenders = true;
			}
			else
			{
				printCfg.bPrintZenders = false;
			}
			if (cbSettings.Checked)
			{
				printCfg.bPrintSettings = true;
			}
			else
			{
				printCfg.bPrintSettings = false;
			}
			if (cbLog.Checked)
			{
				printCfg.bPrintLog = true;
			}
			else
			{
				printCfg.bPrintLog = false;
			}
			printCfg.iLogPrintStart = Convert.ToInt16(numLogStart.Value);
			printCfg.iLogPrintEnd = Convert.ToInt16(numLogEnd.Value);
			base.DialogResult = DialogResult.OK;
		}
		private void numLogStart_ValueChanged(object sender, EventArgs e)
		{
			numLogEnd.Value = Math.Min(numLogStart.Value + 1000, numLogEnd.Maximum);
		}
		private void numLogStart_KeyUp(object sender, KeyEventArgs e)
		{
			int	result;
			
			if (numLogStart.Text.Length > 4)
			{
				numLogStart.Text = numLogStart.Text.Substring(0, 4);
				numLogStart.Select(numLogStart.Text.Length, 0);
			}
			else
			{
				if (int.TryParse(numLogStart.Text, out result))
				{
					numLogEnd.Text = (result + 1000).ToString();
				}
			}
		}

		private void numLogEnd_KeyUp(object sender, KeyEventArgs e)
		{
			if (numLogEnd.Text.Length > 4)
			{
				numLogEnd.Text = numLogEnd.Text.Substring(0, 4);
				numLogEnd.Select(numLogEnd.Text.Length, 0);
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
