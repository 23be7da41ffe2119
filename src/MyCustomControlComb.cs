/*
 * Keeps a column of fixed drop-down combo boxes on one tab page and remembers a previous selection
 * index for each one. Each fixed box can also own a list of extra combo boxes placed at positions
 * the caller gives, and each extra box has its own previous index. The fixed boxes live in the
 * base collection. Three ArrayList fields hold each box's extra boxes, their previous indexes and
 * its own previous index, all at the same index as the box. AddNewButton grows all four together,
 * so the other methods index them by the box's zero-based position (inx), with inxPos giving an
 * extra box's place in its list.
 */
using System;
using System.Collections;
using System.Windows.Forms;


class MyCustomControlComb : CollectionBase
{
    /// <summary>
    /// Master form
    /// </summary>
    private TabPage HostForm;

    /// <summary>
    /// X fixed button position
    /// </summary>
    private int iStartPosX;

    /// <summary>
    /// Y fixed button position
    /// </summary>
    private int iStartPosY;

    /// <summary>
    /// Additional controls, dynamically added non-fixed combo-box
    /// </summary>
    private ArrayList listAdditionalControls;

    /// <summary>
    /// List with combobox previous value
    /// </summary>
    private ArrayList listAdditionalControlsPrevIndex;

    /// <summary>
    /// List with fixed combobox previous value
    /// </summary>
    private ArrayList listPrevIndex;
    
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="host"></param>
    /// <param name="iPosX"></param>
    /// <param name="iPosY"></param>
    public MyCustomControlComb(TabPage host, int iPosX, int iPosY)
    {
        iStartPosX = iPosX;
        iStartPosY = iPosY;
        HostForm = host;
        listAdditionalControls = new ArrayList();
        listAdditionalControlsPrevIndex = new ArrayList();
        listPrevIndex = new ArrayList();
    }

    /// <summary>
    /// Add a new fixed button
    /// </summary>
    /// <param name="strTxt"></param>
    /// <returns></returns>
	public ComboBox AddNewButton (string strTxt)
	{
		ComboBox	comboBox = new ComboBox();
		List.Add (comboBox);
		listAdditionalControls.Add (new ArrayList());
		listAdditionalControlsPrevIndex.Add (new ArrayList());
		listPrevIndex.Add (-1);
		HostForm.Controls.Add (comboBox);
		// Count already includes the new box, so the first box sits 28 pixels below iStartPosY;
		// with iStartPosY 10 the third box gets Top 94. Changing the start position later moves
		// only boxes added afterwards.
		comboBox.Top = ((Count * 28) + iStartPosY);
		comboBox.Left = iStartPosX;
		// Tag is one more than the box's index in the collection (the first box gets 1), unlike
		// the zero-based inx the other methods take.
		comboBox.Tag = Count;
		comboBox.Text = strTxt;
		comboBox.MaxLength = 16;
		comboBox.Width = 115;
		comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		comboBox.MaxDropDownItems = 20;
		string[] sensorTypes = new string[9]
		{
			"Optiscan",
			"Deurcontact",
			"Optiseat",
			"Halszender",
			"Tafelknop",
			"Trekschakelaar",
			"CO / Rookmelder",
			"Mandown",
			"Assistentie"
		};
		comboBox.Items.AddRange (sensorTypes);
		comboBox.BringToFront();
		return comboBox;
	}

	/// <summary>
	/// Add a new dynamically ctreated non-fixed combobox
	/// </summary>
	/// <param name="strTxt"></param>
	/// <param name="inx"></param>
	/// <param name="intLeft"></param>
	/// <param name="intTop"></param>
	/// <param name="intWidth"></param>
	/// <returns></returns>
	public ComboBox AddAdditionalControl (string strTxt, int inx, int intLeft, int intTop, int intWidth)
	{
		// inx must name an existing fixed box; for an index past the end the ArrayList indexer
		// throws before anything is added.
		ComboBox	comboBox = new ComboBox();
		
		(listAdditionalControls[inx] as ArrayList).Add (comboBox);
		(listAdditionalControlsPrevIndex[inx] as ArrayList).Add (-1);
		HostForm.Controls.Add (comboBox);
		// The name ends with the box's position in its list, e.g. the third extra box of a fixed
		// box is additional_combobox_2; RemoveAdditionalControl renumbers to keep this true.
		comboBox.Name = "additional_combobox_" + (((listAdditionalControls[inx] as ArrayList).Count) - 1);
		comboBox.Top = intTop;
		comboBox.Left = intLeft;
		comboBox.Tag = inx;
		comboBox.Text = strTxt;
		comboBox.MaxLength = 16;
		comboBox.Width = intWidth;
		comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		comboBox.MaxDropDownItems = 20;
		comboBox.BringToFront();
		return comboBox;
	}
	
	/// <summary>
	/// Remove a combobox fragment
	/// </summary>
	/// <param name="inx"></param>
	/// <param name="inxPos"></param>
	public void RemoveAdditionalControl (int inx, int inxPos)
	{
		// An inx or inxPos past the end of its list leaves that list untouched instead of
		// throwing.
		ArrayList	list = null;
		if (inx < listAdditionalControls.Count)
		{
			list = listAdditionalControls[inx] as ArrayList;
		}
		if (list != null && inxPos < list.Count)
		{
			ComboBox	item = list[inxPos] as ComboBox;
			HostForm.Controls.Remove (item);
			list.RemoveAt (inxPos);
			// Renumber the remaining boxes so names match positions again: removing position 1
			// from three boxes renames the old position 2 to additional_combobox_1.
			int i = 0;
			if (0 < list.Count)
			{
				do
				{
					(list[i] as ComboBox).Name = "additional_combobox_" + i;
					i++;
				}
				while (i < list.Count);
			}
		}
		// Drop the previous index at the same position so the two per-box lists stay aligned.
		list = null;
		if (inx < listAdditionalControlsPrevIndex.Count)
		{
			list = (listAdditionalControlsPrevIndex[inx] as ArrayList);
		}
		if (list != null && inxPos < list.Count)
		{
			list.RemoveAt (inxPos);
		}
	}
	
	/// <summary>
	/// Takes every extra box of one fixed box off the page and empties both its lists; the emptied
	/// lists stay in place, so extra boxes can still be added for that inx afterwards.
	/// </summary>
	public void RemoveAllAdditionalControls (int inx)
	{
		ArrayList	list = null;
		if (inx < listAdditionalControls.Count)
		{
			list = listAdditionalControls[inx] as ArrayList;
		}
		if (list != null)
		{
			int i = 0;
			if (0 < list.Count)
			{
				do
				{
					ComboBox	item = list[i] as ComboBox;
					HostForm.Controls.Remove (item);
					i++;
				}
				while (i < list.Count);
			}
			list.Clear();
		}
		list = null;
		if (inx < listAdditionalControlsPrevIndex.Count)
		{
			list = (listAdditionalControlsPrevIndex[inx] as ArrayList);
		}
		if (list != null)
		{
			list.Clear();
		}
	}
	
	public int GetAdditionalControlCount (int inx)
	{
		ArrayList	list;
        int num;
        num = 0;
		list = null;
		if (inx < listAdditionalControls.Count)
		{
			list = (listAdditionalControls[inx] as ArrayList);
		}
		if (list != null)
		{
			num = list.Count;
		}
		return num;
	}

	/// <summary>
	/// Returns the stored list itself, so changing it changes this object's state; an out-of-range
	/// inx gets a fresh empty list that is not kept.
	/// </summary>
	public ArrayList GetAdditionalControlList (int inx)
	{
		ArrayList	list = null;
		if (inx < listAdditionalControls.Count)
		{
			list = (listAdditionalControls[inx] as ArrayList);
		}
		if (list != null)
		{
			return list;
		}
		return new ArrayList();
	}
	public int IndexOfAdditionalControl (int inx, ComboBox aControl)
	{
		ArrayList	list = null;
		if (inx < listAdditionalControls.Count)
		{
			list = (listAdditionalControls[inx] as ArrayList);
		}
		if (list != null)
		{
			return list.IndexOf (aControl);
		}
		return -1;
	}
	
	/// <summary>
	/// Previous indexes are stored boxed in ArrayLists and start at -1 for a new box; GetPrevInx
	/// converts them back with Convert.ToInt32.
	/// </summary>
	public void SetPrevInx (int inx, int newVal)
	{
		listPrevIndex[inx] = newVal;
	}

	/// <summary>
	/// Only inx is checked here; inxPos must be an existing position in that box's list.
	/// </summary>
	public void SetAdditionalControlPrevInx (int inx, int inxPos, int newVal)
	{
		ArrayList	list = null;
		if (inx < listAdditionalControlsPrevIndex.Count)
		{
			list = (listAdditionalControlsPrevIndex[inx] as ArrayList);
		}
		if (list != null)
		{
			list[inxPos] = newVal;
		}
	}	
		
	public int GetPrevInx (int inx)
	{
		return Convert.ToInt32 (listPrevIndex[inx]);
	}
	
	public int GetAdditionalControlPrevInx (int inx, int inxPos)
	{
		ArrayList	list = null;
		if (inx < listAdditionalControlsPrevIndex.Count)
		{
			list = (listAdditionalControlsPrevIndex[inx] as ArrayList);
		}
		if (list != null)
		{
			return Convert.ToInt32 (list[inxPos]);
		}
		return -1;
	}
    /// <summary>
    /// Zero-based, so this[0] is the box whose Tag is 1.
    /// </summary>
    public ComboBox this [int index]
    {
        get
        {
            return base.List[index] as ComboBox;
        }
    }
    public void setXStartPos(int iPos)
    {
        iStartPosX = iPos;
    }
    public void setYStartPos(int iPos)
    {
        iStartPosY = iPos;
    }
}
