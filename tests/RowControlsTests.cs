/*
 * Checks the two row builders, which place one label or one sensor combo box per row on a tab page
 * and keep a list of extra controls for each row. Rows are stacked 28 pixels apart below the
 * starting Y, and extras are named by their position within their row and renumbered on removal.
 * Indexes for rows that do not exist read as empty or -1 without throwing. The combo box builder
 * also keeps a previous selection for each row box and each extra box, defaulting to -1.
 */
using System.Windows.Forms;
using NUnit.Framework;

namespace PagerTool.Tests
{
	public class LabelRowsTests
	{
		[Test]
		public void RowsAreNamedAndStacked28PxApartWithExtraLabels()
		{
			TabPage page = new TabPage();
			// X start 5 and Y start 10: row 0 lands at 10 + 28 = 38 and row 1 at 10 + 56 = 66.
			MyCustomControlLb rows = new MyCustomControlLb(page, 5, 10);
			Label first = rows.AddNewLabel("z1", "Zender 1");
			Label second = rows.AddNewLabel("z2", "Zender 2");
			// The extra joins row 1's list and the page itself, and is named by its place in that
			// list.
			Label extra = rows.AddAdditionalControl("Optiscan", 1, 120, second.Top);

			Assert.AreEqual(new[] { 38, 66 }, new[] { first.Top, second.Top });
			Assert.AreEqual(5, second.Left);
			Assert.AreEqual(new[] { "z1", "z2" }, rows.ListNames.ToArray());
			Assert.AreSame(second, rows[1]);
			Assert.AreEqual("additional_label_0", extra.Name);
			Assert.AreEqual(1, rows.GetAdditionalControlCount(1));
			Assert.AreEqual(0, rows.GetAdditionalControlCount(0));
			Assert.AreEqual(0, rows.IndexOfAdditionalControl(1, extra));
			Assert.IsTrue(page.Controls.Contains(extra));

			// New start positions apply to later rows only: row 2 lands at 100 + 3 × 28 = 184,
			// while row 0 stays at 38.
			rows.setXStartPos(50);
			rows.setYStartPos(100);
			Label third = rows.AddNewLabel("z3", "Zender 3");
			Assert.AreEqual(new[] { 184, 50 }, new[] { third.Top, third.Left });
			Assert.AreEqual(38, first.Top);
		}

		[Test]
		public void RemoveRenumbersTheRestAndClearKeepsTheRow()
		{
			TabPage page = new TabPage();
			MyCustomControlLb rows = new MyCustomControlLb(page, 0, 0);
			rows.AddNewLabel("z1", "Zender 1");
			Label a = rows.AddAdditionalControl("a", 0, 100, 28);
			Label b = rows.AddAdditionalControl("b", 0, 150, 28);
			Label c = rows.AddAdditionalControl("c", 0, 200, 28);

			// Removing the middle extra drops it from the page and renames c from
			// additional_label_2 to additional_label_1.
			rows.RemoveAdditionalControl(0, 1);
			Assert.AreEqual(new[] { "additional_label_0", "additional_label_1" }, new[] { a.Name, c.Name });
			Assert.AreEqual(new object[] { a, c }, rows.GetAdditionalControlList(0).ToArray());
			Assert.IsFalse(page.Controls.Contains(b));
			// An index past the end is ignored.
			rows.RemoveAdditionalControl(0, 5);
			Assert.AreEqual(2, rows.GetAdditionalControlCount(0));

			// Clearing removes the extras from the page but keeps the row label itself, and
			// numbering starts again at 0.
			rows.RemoveAllAdditionalControls(0);
			Assert.AreEqual(0, rows.GetAdditionalControlCount(0));
			Assert.IsFalse(page.Controls.Contains(a) || page.Controls.Contains(c));
			Assert.AreEqual(1, rows.Count);
			Assert.AreEqual("z1", rows.ListNames[0]);
			Assert.AreEqual("additional_label_0", rows.AddAdditionalControl("d", 0, 100, 28).Name);
		}

		[Test]
		public void UnknownRowsReadAsEmpty()
		{
			MyCustomControlLb rows = new MyCustomControlLb(new TabPage(), 0, 0);
			rows.AddNewLabel("z1", "Zender 1");
			Label other = new Label();

			Assert.AreEqual(0, rows.GetAdditionalControlCount(3));
			// For an unknown row a new empty list is returned each time, so adding to it changes
			// nothing.
			rows.GetAdditionalControlList(3).Add(other);
			Assert.AreEqual(0, rows.GetAdditionalControlList(3).Count);
			Assert.AreEqual(-1, rows.IndexOfAdditionalControl(3, other));
			Assert.AreEqual(-1, rows.IndexOfAdditionalControl(0, other));
			// These calls on an unknown row must return without throwing.
			rows.RemoveAdditionalControl(3, 0);
			rows.RemoveAllAdditionalControls(3);
		}
	}

	public class SensorRowsTests
	{
		[Test]
		public void RowsListTheNineSensorsAndExtraBoxesRememberTheirSelection()
		{
			TabPage page = new TabPage();
			MyCustomControlComb rows = new MyCustomControlComb(page, 5, 10);
			rows.AddNewButton("");
			ComboBox box = rows.AddNewButton("");
			ComboBox extra = rows.AddAdditionalControl("", 1, 130, box.Top, 80);

			// Same geometry as the label rows: row 1 sits at 10 + 2 × 28 = 66.
			Assert.AreEqual(new[] { 66, 5 }, new[] { box.Top, box.Left });
			Assert.AreSame(box, rows[1]);
			// Every row box gets the same nine entries and cannot be typed into.
			Assert.AreEqual(new object[] { "Optiscan", "Deurcontact", "Optiseat", "Halszender", "Tafelknop",
				"Trekschakelaar", "CO / Rookmelder", "Mandown", "Assistentie" }, new System.Collections.ArrayList(box.Items).ToArray());
			Assert.AreEqual(ComboBoxStyle.DropDownList, box.DropDownStyle);
			Assert.AreEqual("additional_combobox_0", extra.Name);
			Assert.IsTrue(page.Controls.Contains(extra));
			Assert.AreEqual(0, rows.IndexOfAdditionalControl(1, extra));

			// Previous selections start at -1, both for row boxes and for extras.
			Assert.AreEqual(-1, rows.GetPrevInx(1));
			Assert.AreEqual(-1, rows.GetAdditionalControlPrevInx(1, 0));
			rows.SetPrevInx(1, 4);
			rows.SetAdditionalControlPrevInx(1, 0, 7);
			Assert.AreEqual(new[] { -1, 4, 7 }, new[] { rows.GetPrevInx(0), rows.GetPrevInx(1), rows.GetAdditionalControlPrevInx(1, 0) });
		}

		[Test]
		public void PreviousSelectionsStayWithTheirBoxesOnRemoveAndClear()
		{
			TabPage page = new TabPage();
			MyCustomControlComb rows = new MyCustomControlComb(page, 0, 0);
			rows.AddNewButton("");
			ComboBox a = rows.AddAdditionalControl("", 0, 100, 28, 80);
			ComboBox b = rows.AddAdditionalControl("", 0, 200, 28, 80);
			ComboBox c = rows.AddAdditionalControl("", 0, 300, 28, 80);
			for (int i = 0; i < 3; i++)
			{
				rows.SetAdditionalControlPrevInx(0, i, 10 + i);
			}

			// Previous selections move with their boxes: after the middle extra is removed, the
			// values 10 and 12 remain at indexes 0 and 1.
			rows.RemoveAdditionalControl(0, 1);
			Assert.AreEqual(new[] { "additional_combobox_0", "additional_combobox_1" }, new[] { a.Name, c.Name });
			Assert.IsFalse(page.Controls.Contains(b));
			Assert.AreEqual(new[] { 10, 12 }, new[] { rows.GetAdditionalControlPrevInx(0, 0), rows.GetAdditionalControlPrevInx(0, 1) });

			rows.RemoveAllAdditionalControls(0);
			Assert.AreEqual(0, rows.GetAdditionalControlCount(0));
			Assert.IsFalse(page.Controls.Contains(a) || page.Controls.Contains(c));
			// A new extra added after clearing starts again at -1, so cleared selections are not
			// reused.
			rows.AddAdditionalControl("", 0, 100, 28, 80);
			Assert.AreEqual(-1, rows.GetAdditionalControlPrevInx(0, 0));
		}

		[Test]
		public void UnknownRowsReadAsEmpty()
		{
			MyCustomControlComb rows = new MyCustomControlComb(new TabPage(), 0, 0);
			rows.AddNewButton("");

			Assert.AreEqual(0, rows.GetAdditionalControlCount(3));
			Assert.AreEqual(0, rows.GetAdditionalControlList(3).Count);
			Assert.AreEqual(-1, rows.IndexOfAdditionalControl(3, new ComboBox()));
			Assert.AreEqual(-1, rows.GetAdditionalControlPrevInx(3, 0));
			// Setting a selection on an unknown row is ignored, and row 0 keeps its -1.
			rows.SetAdditionalControlPrevInx(3, 0, 5);
			rows.RemoveAdditionalControl(3, 0);
			rows.RemoveAllAdditionalControls(3);
			Assert.AreEqual(-1, rows.GetPrevInx(0));
		}
	}
}
