/*
 * Lays out labels on one tab page: a column of fixed labels held in the base collection, each with
 * its own list of extra labels placed at positions the caller gives. listAdditionalControls and
 * the public ListNames hold entries at the same index as each fixed label, because AddNewButton
 * appends to all three together. Callers pass that zero-based index as inx. AddNewLabel builds on
 * AddNewButton to also record a name for the label just added. No previous-selection state is kept
 * for these labels.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;


class MyCustomControlLb : CollectionBase
{
    /// <summary>
    /// Master form
    /// </summary>
    private TabPage HostForm;

    /// <summary>
    /// X fixed label position
    /// </summary>
    private int iStartPosX;

    /// <summary>
    /// Y fixed label position
    /// </summary>
    private int iStartPosY;

    /// <summary>
    /// Additional controls, dynamically added non-fixed labels
    /// </summary>
    private ArrayList listAdditionalControls;

    /// <summary>
    /// List with names
    /// </summary>
    public ArrayList ListNames;

    /// <summary>
    /// Fixed label
    /// </summary>
    /// <param name="strName"></param>
    /// <param name="strTxt"></param>
    /// <returns></returns>
    public Label AddNewLabel(string strName, string strTxt)
    {
        // AddNewButton has just appended an empty name for this label, so the last ListNames entry
        // is the one to overwrite.
        Label label = AddNewButton(strTxt);
        // AutoSize is turned on after AddNewButton set the size from the measured text, so from
        // here on the label sizes itself to its contents.
        label.AutoSize = true;
        ListNames[ListNames.Count - 1] = strName;
        return label;
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="host"></param>
    /// <param name="iPosX"></param>
    /// <param name="iPosY"></param>
    public MyCustomControlLb(TabPage host, int iPosX, int iPosY)
    {
        iStartPosX = iPosX;
        iStartPosY = iPosY;
        HostForm = host;
        // Gains one entry per fixed label, an empty string unless AddNewLabel replaces it.
        ListNames = new ArrayList();
        listAdditionalControls = new ArrayList();
    }
    
    /// <summary>
    /// Add a new fixed label
    /// </summary>
    /// <param name="strTxt"></param>
    /// <returns></returns>
    public Label AddNewButton(string strTxt)
    {
        Label label = new Label();
        List.Add(label);
        listAdditionalControls.Add(new ArrayList());
        ListNames.Add("");
        HostForm.Controls.Add(label);
        // Count includes the new label, so the first sits 28 pixels below iStartPosY; with
        // iStartPosY 0 the second label gets Top 56.
        label.Top = (Count * 28) + iStartPosY;
        label.Left = iStartPosX;
        // Tag is one more than the label's collection index, so the first label gets 1.
        label.Tag = Count;
        label.Text = strTxt;
        label.BackColor = System.Drawing.Color.Transparent;
        // The size is taken from the text measured in the label's own font, so the label is as
        // large as its text.
        Size textSize = TextRenderer.MeasureText(strTxt, label.Font);
        label.Size = textSize;
        return label;
    }
    
    
    /// <summary>
    /// Add a new dynamically ctreated non-fixed label
    /// </summary>
    /// <param name="strTxt"></param>
    /// <param name="inx"></param>
    /// <param name="intLeft"></param>
    /// <param name="intTop"></param>
    /// <returns></returns>
    public Label AddAdditionalControl(string strTxt, int inx, int intLeft, int intTop)
    {
        Label label = new Label();
        ((listAdditionalControls[inx] as ArrayList)).Add(label);
        HostForm.Controls.Add(label);
        // The name ends with the label's position in its list, e.g. the first extra label is
        // additional_label_0.
        label.Name = "additional_label_" + (((listAdditionalControls[inx] as ArrayList)).Count - 1);
             
        label.Top = intTop;
        label.Left = intLeft;
        label.Tag = inx;
        label.Text = strTxt;
        Size textSize = TextRenderer.MeasureText(strTxt, label.Font);
        label.Size = textSize;
        label.BackColor = System.Drawing.Color.Transparent;
        return label;
    }
    
    /// <summary>
    /// Remove a label fragment
    /// </summary>
    /// <param name="inx"></param>
    /// <param name="inxPos"></param>
    public void RemoveAdditionalControl(int inx, int inxPos)
    {
        // An inx or inxPos past the end of its list makes the call do nothing.
        ArrayList myArrayList = null;
        if (inx < listAdditionalControls.Count)
        {
            myArrayList = (listAdditionalControls[inx] as ArrayList);
        }
        if ((myArrayList != null) && (inxPos < myArrayList.Count))
        {
            Label myControl = (myArrayList[inxPos] as Label);
            HostForm.Controls.Remove(myControl);
            myArrayList.RemoveAt(inxPos);
            // Renumber the remaining labels so each name matches its position again after the
            // removal.
            int num = 0;
            if (0 < myArrayList.Count)
            {
                do
                {
                    ((myArrayList[num] as Label)).Name = "additional_label_" + num;
                    num++;
                }
                while (num < myArrayList.Count);
            }
        }
    }
    
    /// <summary>
    /// Takes every extra label of one fixed label off the page and empties its list; the list
    /// itself stays, so more labels can be added for that inx.
    /// </summary>
    public void RemoveAllAdditionalControls(int inx)
    {
        ArrayList myArrayList = null;
        if (inx < listAdditionalControls.Count)
        {
            myArrayList = (listAdditionalControls[inx] as ArrayList);
        }
        if (myArrayList != null)
        {
            int num = 0;
            if (0 < myArrayList.Count)
            {
                do
                {
                    Label myControl = (myArrayList[num] as Label);
                    HostForm.Controls.Remove(myControl);
                    num++;
                }
                while (num < myArrayList.Count);
            }
            myArrayList.Clear();
        }
    }

    public int GetAdditionalControlCount(int inx)
    {
        ArrayList myArrayList;
        int num;
        num = 0;
        myArrayList = null;
        if (inx < listAdditionalControls.Count)
        {
            myArrayList = (listAdditionalControls[inx] as ArrayList);
        }
        if (myArrayList != null)
        {
            num = myArrayList.Count;
        }
        return num;
    }

    /// <summary>
    /// Returns the stored list itself, so changing it changes this object's state; an out-of-range
    /// inx gets a fresh empty list that is not kept.
    /// </summary>
    public ArrayList GetAdditionalControlList(int inx)
    {
        ArrayList myArrayList = null;
        if (inx < listAdditionalControls.Count)
        {
            myArrayList = (listAdditionalControls[inx] as ArrayList);
        }
        if (myArrayList != null)
        {
            return myArrayList;
        }
        return new ArrayList();
    }

    public int IndexOfAdditionalControl(int inx, Label aControl)
    {
        ArrayList myArrayList = null;
        if (inx < listAdditionalControls.Count)
        {
            myArrayList = (listAdditionalControls[inx] as ArrayList);
        }
        if (myArrayList != null)
        {
            return myArrayList.IndexOf(aControl);
        }
        return -1;
    }
    /// <summary>
    /// Zero-based, so this[0] is the label whose Tag is 1.
    /// </summary>
    public Label this[int index]
    {
        get
        {
            return base.List[index] as Label;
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
