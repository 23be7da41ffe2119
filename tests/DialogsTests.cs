/*
 * Exercises the two dialogs through their named child controls, with every expected text read from
 * the same PagerTool.Strings resources the dialogs use, so the checks follow the resource file
 * rather than fixed wording. ProgressDlg is driven by initProgress, whose third and fourth
 * arguments pick the heading and caption, and then by stepProgress. selectPrintDlg is driven by
 * button clicks and by its public numeric boxes, and its results are read back from the
 * PrintSettings object it was given and from isPreview.
 */
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using NUnit.Framework;

namespace PagerTool.Tests
{
	public class TranslationsTests
	{
		[Test]
		public void EveryKeyTheDialogsAskForHasADutchText()
		{
			ResourceManager rm = new ResourceManager("PagerTool.Strings", typeof(ProgressDlg).Assembly);
			string[] keys = { "frm_progress_title", "frm_progress_label", "frm_device_search_label",
				"frm_receiver_progress_label", "frm_repeater_progress_label", "progress1", "progress2",
				"frm_receiver_progress1", "frm_receiver_progress2", "frm_repeater_progress1",
				"frm_repeater_progress2", "frm_print_preview", "frm_print3", "frm_cancel",
				"frm_printselection", "frm_log", "frm_settings1", "frm_senders", "frm_tot" };
			foreach (string key in keys)
			{
				// The key is the failure message, so a failing run names the missing entry.
				Assert.That(rm.GetString(key), Is.Not.Null.And.Not.Empty, key);
			}
			Assert.AreEqual("Afdrukken", rm.GetString("frm_print3"));
		}
	}

	public class ProgressDlgTests
	{
		static readonly ResourceManager rm = new ResourceManager("PagerTool.Strings", typeof(ProgressDlg).Assembly);

		static string Text(Form dlg, string name)
		{
			return dlg.Controls[name].Text;
		}

		[Test]
		public void TransmitterProgressShowsItsCaptionsAndStopsAtTheMaximum()
		{
			using (ProgressDlg dlg = new ProgressDlg(rm))
			{
				dlg.Show();
				// Maximum 3, starting value 0, phase 1 and kind 1, which by the cases below gives
				// the transmitter heading and the progress1 caption.
				dlg.initProgress(3, 0, 1, 1);
				ProgressBar bar = (ProgressBar)dlg.Controls["progressBar1"];
				Control heading = dlg.Controls["label1"], caption = dlg.Controls["lbProgress"];

				Assert.AreEqual(rm.GetString("frm_progress_title"), dlg.Text);
				Assert.AreEqual(rm.GetString("frm_progress_label"), heading.Text);
				Assert.AreEqual(rm.GetString("progress1"), caption.Text);
				// The heading, bar and caption must stack top to bottom without overlapping and
				// must end inside the client area.
				Assert.LessOrEqual(heading.Bottom, bar.Top);
				Assert.LessOrEqual(bar.Bottom, caption.Top);
				Assert.LessOrEqual(caption.Bottom, dlg.ClientSize.Height);
				// Four steps against a maximum of three: the bar must stop at 3.
				for (int i = 0; i < 4; i++)
				{
					dlg.stepProgress();
				}
				Assert.AreEqual(3, bar.Value);
			}
		}

		/// <summary>
		/// Kind chooses the heading: 1 is transmitter, 2 is receiver, and 3 and 5 are repeater.
		/// Phase 1 chooses the caption ending in 1, and phases 0 and 2 the one ending in 2; for
		/// example, kind 2 with phase 0 expects frm_receiver_progress2.
		/// </summary>
		[TestCase(1, 2, "frm_progress_label", "progress2")]
		[TestCase(2, 1, "frm_receiver_progress_label", "frm_receiver_progress1")]
		[TestCase(2, 0, "frm_receiver_progress_label", "frm_receiver_progress2")]
		[TestCase(3, 1, "frm_repeater_progress_label", "frm_repeater_progress1")]
		[TestCase(5, 2, "frm_repeater_progress_label", "frm_repeater_progress2")]
		public void CaptionsFollowKindAndPhase(int kind, int itype, string headingKey, string captionKey)
		{
			using (ProgressDlg dlg = new ProgressDlg(rm))
			{
				// Shown first because Visible reads false for any control whose form is not shown,
				// which would make the visibility checks meaningless.
				dlg.Show();
				dlg.initProgress(10, 2, itype, kind);
				Assert.AreEqual(rm.GetString(headingKey), Text(dlg, "label1"));
				Assert.AreEqual(rm.GetString(captionKey), Text(dlg, "lbProgress"));
				Assert.IsTrue(dlg.Controls["label1"].Visible);
				Assert.AreEqual(2, ((ProgressBar)dlg.Controls["progressBar1"]).Value);
			}
		}

		[Test]
		public void DeviceSearchHidesTheHeading()
		{
			using (ProgressDlg dlg = new ProgressDlg(rm))
			{
				dlg.Show();
				// Kind 4 is the device search: the heading is hidden and the caption carries the
				// search text instead.
				dlg.initProgress(10, 0, 1, 4);
				Assert.IsFalse(dlg.Controls["label1"].Visible);
				Assert.AreEqual(rm.GetString("frm_device_search_label"), Text(dlg, "lbProgress"));
			}
		}
	}

	public class SelectPrintDlgTests
	{
		static readonly ResourceManager rm = new ResourceManager("PagerTool.Strings", typeof(ProgressDlg).Assembly);

		static void Click(Form dlg, string button)
		{
			((Button)dlg.Controls[button]).PerformClick();
		}

		/// <summary>
		/// OnKeyUp is protected, so it is invoked by reflection to run the box's key-up handling
		/// without real keyboard input.
		/// </summary>
		static void KeyUp(Control box)
		{
			typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(box, new object[] { new KeyEventArgs(Keys.D0) });
		}

		[Test]
		public void PrintCopiesTheTicksAndTheLogRange()
		{
			PrintSettings cfg = new PrintSettings();
			// Mode 1 shows the log and settings boxes and labels the first box with frm_senders,
			// while mode 3 in the test below hides both.
			using (selectPrintDlg dlg = new selectPrintDlg(rm, cfg, 1))
			{
				dlg.Show();
				Assert.AreEqual(rm.GetString("frm_print3"), dlg.Text);
				Assert.AreEqual(rm.GetString("frm_senders"), dlg.Controls["cbTransmitters"].Text);
				Assert.IsTrue(dlg.Controls["cbLog"].Visible && dlg.Controls["cbSettings"].Visible);
				((CheckBox)dlg.Controls["cbSettings"]).Checked = false;
				// After two clicks up, the start reads 3 and the end 1003: the end follows the
				// start plus 1000.
				dlg.numLogStart.UpButton();
				dlg.numLogStart.UpButton();
				Assert.AreEqual("1003", dlg.numLogEnd.Text);

				// The transmitter and log boxes stay as the dialog opens them and the settings box
				// is cleared, so Print must copy exactly those ticks and the range.
				Click(dlg, "bPrint");

				Assert.AreEqual(DialogResult.OK, dlg.DialogResult);
				Assert.IsFalse(dlg.isPreview);
				Assert.AreEqual(new[] { true, false, true }, new[] { cfg.bPrintZenders, cfg.bPrintSettings, cfg.bPrintLog });
				Assert.AreEqual(new short[] { 3, 1003 }, new[] { cfg.iLogPrintStart, cfg.iLogPrintEnd });
			}
		}

		[Test]
		public void PreviewAlsoSetsIsPreview()
		{
			PrintSettings cfg = new PrintSettings();
			using (selectPrintDlg dlg = new selectPrintDlg(rm, cfg, 1))
			{
				dlg.Show();
				((CheckBox)dlg.Controls["cbTransmitters"]).Checked = false;
				// 9500 plus 1000 would be 10500, but the end is capped at 9999.
				dlg.numLogStart.Value = 9500;
				Assert.AreEqual(9999, dlg.numLogEnd.Value);

				// Preview closes with OK just as Print does, and only isPreview tells the two
				// apart.
				Click(dlg, "bPreview");

				Assert.AreEqual(DialogResult.OK, dlg.DialogResult);
				Assert.IsTrue(dlg.isPreview);
				Assert.AreEqual(new[] { false, true, true }, new[] { cfg.bPrintZenders, cfg.bPrintSettings, cfg.bPrintLog });
				Assert.AreEqual(new short[] { 9500, 9999 }, new[] { cfg.iLogPrintStart, cfg.iLogPrintEnd });
			}
		}

		[Test]
		public void SettingsOnlyHidesTheLogAndSettingsBoxes()
		{
			using (selectPrintDlg dlg = new selectPrintDlg(rm, new PrintSettings(), 3))
			{
				dlg.Show();
				Assert.IsFalse(dlg.Controls["cbLog"].Visible);
				Assert.IsFalse(dlg.Controls["cbSettings"].Visible);
				Assert.AreEqual(rm.GetString("frm_settings1"), dlg.Controls["cbTransmitters"].Text);
			}
		}

		[Test]
		public void TypingMovesTheEndAndIsCutAtFourDigits()
		{
			using (selectPrintDlg dlg = new selectPrintDlg(rm, new PrintSettings(), 1))
			{
				dlg.Show();
				// Typed text reaches the end box only on key up: 250 gives 1250.
				dlg.numLogStart.Text = "250";
				KeyUp(dlg.numLogStart);
				Assert.AreEqual("1250", dlg.numLogEnd.Text);
				// Five typed digits are cut back to the first four.
				dlg.numLogStart.Text = "12345";
				KeyUp(dlg.numLogStart);
				Assert.AreEqual("1234", dlg.numLogStart.Text);
			}
		}
	}
}
