/*
 * Shows a topmost tool window, with no control box, holding a progress bar, a heading label and a
 * caption label, with its texts read from the ResourceManager the caller passes in. The
 * constructor sets the window title and a default heading. The caller then calls initProgress to
 * set the bar's range, start value and texts, and calls stepProgress once per unit of work.
 */
namespace PagerTool
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Resources;
  using System.Runtime.ExceptionServices;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;

  public class ProgressDlg : Form
  {
    private ProgressBar progressBar1;
    private Label lbProgress;
    private ResourceManager rm;
    private Label label1;
    private Container components;

    /// <summary>
    /// If InitializeComponent or a resource lookup throws, the finally disposes the half-built
    /// form; constructed becomes true only after both texts are set.
    /// </summary>
    public ProgressDlg(ResourceManager a_rm)
    {
      bool constructed = false;
      try
      {
        this.rm = a_rm;
        this.InitializeComponent();
        this.Text = this.rm.GetString("frm_progress_title");
        this.label1.Text = this.rm.GetString("frm_progress_label");
        constructed = true;
      }
      finally
      {
        if (!constructed)
        {
          base.Dispose(true);
        }
      }
    }

    private void DisposeComponents()
    {
      if (this.components != null)
      {
        this.components.Dispose();
      }
    }

    private void InitializeComponent()
    {
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ProgressDlg));
      this.progressBar1 = new ProgressBar();
      this.lbProgress = new Label();
      this.label1 = new Label();
      base.SuspendLayout();
      componentResourceManager.ApplyResources(this.progressBar1, "progressBar1");
      this.progressBar1.Name = "progressBar1";
      componentResourceManager.ApplyResources(this.lbProgress, "lbProgress");
      this.lbProgress.Name = "lbProgress";
      componentResourceManager.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      componentResourceManager.ApplyResources(this, "$this");
      base.AutoScaleMode = AutoScaleMode.Font;
      this.ControlBox = false;
      base.Controls.Add(this.label1);
      base.Controls.Add(this.lbProgress);
      base.Controls.Add(this.progressBar1);
      this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      base.Name = "ProgressDlg";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.TopMost = true;
      base.Load += new EventHandler(this.ProgressDlg_Load);
      base.ResumeLayout(false);
      base.PerformLayout();
    }

    private void ProgressDlg_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// intDlgType 4 hides the heading and shows the device search text; 1 and 2 pick their own
    /// keys, and any other value falls to the repeater keys. itype 1 picks the first caption, any
    /// other value the second. Example: initProgress(10, 0, 2, 2) gives a 0..10 bar, the receiver
    /// heading and the second receiver caption.
    /// </summary>
    public void initProgress(int iMaxValues, int iCurrentValue, int itype, int intDlgType)
    {
      this.progressBar1.Maximum = iMaxValues;
      // ProgressBar throws ArgumentOutOfRangeException when Value lies outside Minimum..Maximum.
      // Setting Maximum first lets any start value up to iMaxValues pass.
      this.progressBar1.Value = iCurrentValue;
      this.progressBar1.Step = 1;
      if (intDlgType == 4)
      {
        this.label1.Visible = false;
        this.lbProgress.Text = this.rm.GetString("frm_device_search_label");
      }
      else
      {
        string heading;
        if (intDlgType == 1)
        {
          heading = this.rm.GetString("frm_progress_label");
        }
        else
        {
          if (intDlgType == 2)
          {
            heading = this.rm.GetString("frm_receiver_progress_label");
          }
          else
          {
            heading = this.rm.GetString("frm_repeater_progress_label");
          }
        }
        this.label1.Text = heading;
        if (itype == 1)
        {
          string caption;
          if (intDlgType == 1)
          {
            caption = this.rm.GetString("progress1");
          }
          else
          {
            if (intDlgType == 2)
            {
              caption = this.rm.GetString("frm_receiver_progress1");
            }
            else
            {
              caption = this.rm.GetString("frm_repeater_progress1");
            }
          }
          this.lbProgress.Text = caption;
        }
        else
        {
          string caption;
          if (intDlgType == 1)
          {
            caption = this.rm.GetString("progress2");
          }
          else
          {
            if (intDlgType == 2)
            {
              caption = this.rm.GetString("frm_receiver_progress2");
            }
            else
            {
              caption = this.rm.GetString("frm_repeater_progress2");
            }
          }
          this.lbProgress.Text = caption;
        }
      }
    }

    public void stepProgress()
    {
      // This adds Step, which initProgress sets to 1, and PerformStep stops at Maximum, so extra
      // calls leave the bar full.
      this.progressBar1.PerformStep();
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Only explicit disposal releases the components container; the finalizer path passes false
      // straight to the base form.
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
