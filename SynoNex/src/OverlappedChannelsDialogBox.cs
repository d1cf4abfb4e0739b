/*
 * Lets the user edit the display settings of every channel in the open overlapped files, working
 * on a private copy of their settings. The constructor flattens each named channel record of
 * MainForm.m_OpendOverlappedFiles into Dialog_OverlappedChannelsStruct and then fills captions and
 * list items from MainForm.LangCVT. Picking a channel in channelComboBox loads its record into the
 * editors. Each editor's change event then writes its value back into the same record, which it
 * finds by channel name through GetSelfStructIndex. Colors pass through the BackColor of swatch
 * text boxes set by the color buttons, and Apply and Cancel only set DialogResult and close, so
 * nothing here writes back to MainForm.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SynoNex
{
  /// <summary>
  /// The edits leave this form only through the public Dialog_OverlappedChannelsStruct array and
  /// DialogResult.
  /// </summary>
  public class OverlappedChannelsDialogBox : System.Windows.Forms.Form
  {
    /// <summary>
    /// Flat copy of the named channel records, in file order and then channel order. It is sized
    /// Max_OverlappedFiles times m_MaxAvailableTraces, so 2 files with 8 traces each give 16 slots.
    /// Slots after the last copied record keep their default values, and more named channels than
    /// slots make the copy throw and stop.
    /// </summary>
    public ChannelsPropertyStruct[] Dialog_OverlappedChannelsStruct;

    /// <summary>
    /// Read-only swatch whose BackColor is the grid line color; changing it fires
    /// gridlinecolortextBox_BackColorChanged, which stores the color.
    /// </summary>
    public System.Windows.Forms.TextBox gridlinecolortextBox;
    private System.Windows.Forms.Button gridlinecolorbtn;
    public System.Windows.Forms.Label gridlinecolorlable;
    public System.Windows.Forms.Label gridlinevisible;
    public System.Windows.Forms.Button applyButton;
    public System.Windows.Forms.ComboBox gridlinevisiblecomboBox;
    /// <summary>
    /// Read-only swatch whose BackColor is the data trace color; traceColor_BackColorChanged copies
    /// each change into the selected record.
    /// </summary>
    public System.Windows.Forms.TextBox traceColor;
    public System.Windows.Forms.ComboBox visibleBox;
    public System.Windows.Forms.Label visibleLable;
    /// <summary>
    /// The selected item must be a channel name string, because every change handler finds its
    /// record by matching that text against channelName.
    /// </summary>
    public System.Windows.Forms.ComboBox channelComboBox;
    public System.Windows.Forms.Label channelLabel;
    public System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.Button alarmTraceColorBtn;
    /// <summary>
    /// Alarm color swatch, enabled with its label and button only when the selected channel's plot
    /// object has a type name containing Trace.
    /// </summary>
    public System.Windows.Forms.TextBox alarmTraceColor;
    public System.Windows.Forms.Label alarmTraceLabel;
    private System.Windows.Forms.Button traceColorButton;
    public System.Windows.Forms.ComboBox traceLineThickness;
    private System.Windows.Forms.GroupBox traceGroup;
    public System.Windows.Forms.ComboBox traceLineType;
    public System.Windows.Forms.ComboBox traceMarkerSize;
    public System.Windows.Forms.ComboBox traceMarkerType;
    public System.Windows.Forms.Label traceColorLabel;
    public System.Windows.Forms.Label traceLineThicknessLabel;
    public System.Windows.Forms.Label traceLineTypeLabel;
    public System.Windows.Forms.Label traceMarkerSizeLabel;
    public System.Windows.Forms.Label traceMarkerTypeLabel;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public OverlappedChannelsDialogBox()
    {
      InitializeComponent();
      int i, j;
      int structCount = 0;

      // Any exception ends construction silently and skips ChannelDialogBoxResetText, so the
      // captions then keep their designer text.
      try
      {
        //create structure to hold form properties
        Dialog_OverlappedChannelsStruct = new ChannelsPropertyStruct[MainForm.Max_OverlappedFiles*MainForm.m_MaxAvailableTraces];

        //Get the form property struct from main form to dialog box form
        for (i = 0; i < MainForm.m_OpendOverlappedFiles.Length; i++)
        {
          for (j = 0; j < MainForm.m_OpendOverlappedFiles[i].channelsStruct.Length; j++)
          {
            // Records with an empty name are skipped, so a slot here does not line up with its
            // position in the file's channelsStruct; for that reason, later lookups go by name.
            if (MainForm.m_OpendOverlappedFiles[i].channelsStruct[j].channelName != "")
            {
              Dialog_OverlappedChannelsStruct[structCount].channelName = MainForm.m_OpendOverlappedFiles[i].channelsStruct[j].channelName;
              Dialog_OverlappedChannelsStruct[structCount].visible = MainForm.m_OpendOverlappedFiles[i].channelsStruct[j].visible;
              Dialog_OverlappedChannelsStruct[structCount].markerType = MainForm.m_OpendOverlappedFiles[i].channelsStruct[j].markerType;
              Dialog_OverlappedChannelsStruct[structCount].markerSize = MainForm.m_OpendOverlappedFiles[i].channelsStruct[j].markerSize;
              Dialog_OverlappedChannelsStruct[structCount].lineType = MainForm.m_OpendOverlappedFiles[i].channelsStruct[j].lineType;
              Dialog_OverlappedChannelsStruct[structCount].lineThickness = MainForm.m_OpendOverlappedFiles[i].channelsStruct[j].lineThickness;
              Dialog_OverlappedChannelsStruct[structCount].chanColor = MainForm.m_OpendOverlappedFiles[i].channelsStruct[j].chanColor;
              Dialog_OverlappedChannelsStruct[structCount].alarmColor = MainForm.m_OpendOverlappedFiles[i].channelsStruct[j].alarmColor;
              Dialog_OverlappedChannelsStruct[structCount].gridlineVisble = MainForm.m_OpendOverlappedFiles[i].channelsStruct[j].gridlineVisble;
              Dialog_OverlappedChannelsStruct[structCount].gridlineColor = MainForm.m_OpendOverlappedFiles[i].channelsStruct[j].gridlineColor;
              structCount++;
            }
          }
        }

        // rendering labels based on language
        ChannelDialogBoxResetText();
      }
      catch { return; }
    }

    private void applyButton_Click(object sender, System.EventArgs e)
    {
      // The designer also gives this button DialogResult.OK, so ShowDialog returns OK either way;
      // Cancel works the same with DialogResult.Cancel.
      DialogResult = DialogResult.OK;
      this.Close();
    }

    private void cancelButton_Click(object sender, System.EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      this.Close();
    }

    private void channelComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      int i = 0;
      int j = 0;
      int selfStructIndex = 0;
      try
      {
        string tmpChanName = (string)channelComboBox.SelectedItem;
        GetStructIndex(tmpChanName, out i, out j);           //get struct index from comboBox Name
        // Returns the first slot holding this name, or slot 0 when none matches.
        GetSelfStructIndex(tmpChanName, out selfStructIndex);

        // If the Channels lookup yields no object, GetType throws, and the catch returns before
        // any editor is loaded.
        if (MainForm.s_OverlappedPlot.Channels[tmpChanName].GetType().ToString().Contains("Trace"))
        {
          alarmTraceLabel.Enabled = true;
          alarmTraceColor.Enabled = true;
          alarmTraceColorBtn.Enabled = true;
        }
        else
        {
          alarmTraceLabel.Enabled = false;
          alarmTraceColor.Enabled = false;
          alarmTraceColorBtn.Enabled = false;
        }

        // Setting SelectedIndex fires that combo's own change handler, which writes the same value
        // back into this record. This stays consistent only because channelComboBox already points
        // at this channel.
        if (Dialog_OverlappedChannelsStruct[selfStructIndex].visible == 0)
        {
          visibleBox.SelectedIndex = 0;
        }
        else
        {
          visibleBox.SelectedIndex = 1;
        }
        
        // A markerType matching none of the four cases leaves the combo on its previous selection.
        if (Dialog_OverlappedChannelsStruct[selfStructIndex].markerType == 0)
        {
          traceMarkerType.SelectedIndex = 0;
        }
        else if (Dialog_OverlappedChannelsStruct[selfStructIndex].markerType == MarkerType.Circle)
        {
          traceMarkerType.SelectedIndex = 1;
        }
        else if (Dialog_OverlappedChannelsStruct[selfStructIndex].markerType == MarkerType.Square)
        {
          traceMarkerType.SelectedIndex = 2;
        }
        else if (Dialog_OverlappedChannelsStruct[selfStructIndex].markerType == MarkerType.Diamond)
        {
          traceMarkerType.SelectedIndex = 3;
        }

        // Sizes 1 to 6 map to indexes 0 to 5, so size 3 selects index 2, and size 0 gives -1,
        // which clears the selection. Any larger size throws, and the catch then skips loading the
        // line, color and grid fields.
        traceMarkerSize.SelectedIndex = Dialog_OverlappedChannelsStruct[selfStructIndex].markerSize - 1;

        // Every lineType other than 0 or Dot selects index 2.
        if (Dialog_OverlappedChannelsStruct[selfStructIndex].lineType == 0)
        {
          traceLineType.SelectedIndex = 0;
        }
        else if (Dialog_OverlappedChannelsStruct[selfStructIndex].lineType == LineType.Dot)
        {
          traceLineType.SelectedIndex = 1;
        }
        else
        {
          traceLineType.SelectedIndex = 2;
        }

        // Thickness 1 to 5 maps to indexes 0 to 4; values out of range throw and skip the
        // remaining fields, as with marker size.
        traceLineThickness.SelectedIndex = Dialog_OverlappedChannelsStruct[selfStructIndex].lineThickness - 1;
        // BackColorChanged fires only when the new color differs from the current one, and its
        // handler then stores the same color again.
        traceColor.BackColor = Dialog_OverlappedChannelsStruct[selfStructIndex].chanColor;
        alarmTraceColor.BackColor = Dialog_OverlappedChannelsStruct[selfStructIndex].alarmColor;

        if (Dialog_OverlappedChannelsStruct[selfStructIndex].gridlineVisble == 0)
        {
          gridlinevisiblecomboBox.SelectedIndex = 0;
        }
        else
        {
          gridlinevisiblecomboBox.SelectedIndex = 1;
        }

        gridlinecolortextBox.BackColor = Dialog_OverlappedChannelsStruct[selfStructIndex].gridlineColor;

      }
      catch
      {
        return;
      }
    }

    /// <summary>
    /// The picker is modal. On OK, the swatch's new BackColor raises traceColor_BackColorChanged,
    /// which is what actually stores the color, while a cancel leaves both swatch and record
    /// unchanged.
    /// </summary>
    private void traceColorButton_Click(object sender, System.EventArgs e)
    {
      try
      {
        //Call colordialog form
        ColorDialog cDialog = new System.Windows.Forms.ColorDialog();
        cDialog.AllowFullOpen = true;
        cDialog.ShowHelp = true;

        //Show the form and set the text color to selected color
        if (cDialog.ShowDialog() == DialogResult.OK)
        {
          traceColor.BackColor = cDialog.Color;
        }

        this.Invalidate();

        // The dialog is disposed here because it is created anew on every click.
        cDialog.Dispose();
        cDialog = null;
      }
      catch { return; }
    }

    /// <summary>
    /// Same flow as traceColorButton_Click, aimed at the alarm swatch and alarmColor.
    /// </summary>
    private void alarmTraceColorBtn_Click(object sender, System.EventArgs e)
    {
      //Call colordialog form
      ColorDialog cDialog = new System.Windows.Forms.ColorDialog();
      cDialog.AllowFullOpen = true;
      cDialog.ShowHelp = true;

      //Show the form and set the text color to selected color
      if (cDialog.ShowDialog() == DialogResult.OK)
      {
        alarmTraceColor.BackColor = cDialog.Color;
      }

      this.Invalidate();

      cDialog.Dispose();
      cDialog = null;
    }

    /// <summary>
    /// Same flow for the grid line swatch, which stores into gridlineColor through its
    /// BackColorChanged handler.
    /// </summary>
    private void gridlinecolorbtn_Click(object sender, System.EventArgs e)
    {
      try
      {
        //Call colordialog form
        ColorDialog cDialog = new System.Windows.Forms.ColorDialog();
        cDialog.AllowFullOpen = true;
        cDialog.ShowHelp = true;

        //Show the form and set the text color to selected color
        if (cDialog.ShowDialog() == DialogResult.OK)
        {
          gridlinecolortextBox.BackColor = cDialog.Color;
        }

        this.Invalidate();

        cDialog.Dispose();
        cDialog = null;
      }
      catch { return; }
    }

    private void ApplySetups()
    {
    }

    /// <summary>
    /// Linear search that returns the first slot whose channelName equals chanName, so names A, B
    /// and C with chanName B give 1. When no slot matches, the result stays 0, so the handlers
    /// would then edit slot 0. If a name repeats across files, only its first slot is ever edited.
    /// </summary>
    private void GetSelfStructIndex(string chanName, out int structIndex)
    {
      structIndex = 0;
      for (int i = 0; i < Dialog_OverlappedChannelsStruct.Length; i++)
      {
        if (Dialog_OverlappedChannelsStruct[i].channelName == chanName)
        {
          structIndex = i;
          break;
        }
      }
    }

    //Get struct index from comboBox Name
    private void GetStructIndex(string chanName, out int overlappedFileIndex, out int structIndex)
    {
      // The result defaults to 0, 0 when no channel matches. The break leaves only the inner loop,
      // so a name found in file 0 slot 2 and in file 1 slot 5 returns 1, 5.
      overlappedFileIndex = 0;
      structIndex = 0;
      try
      {
        for (int i = 0; i < MainForm.m_OpendOverlappedFiles.Length; i++)
        {
          for (int j = 0; j < MainForm.m_OpendOverlappedFiles[i].channelsStruct.Length; j++)
          {
            if (MainForm.m_OpendOverlappedFiles[i].channelsStruct[j].channelName == chanName)
            {
              overlappedFileIndex = i;
              structIndex = j;
              break;
            }
          }
        }
      }
      catch { return; }
    }

    /// <summary>
    /// The combo index is stored as the visible value, so index 0 stores 0 and index 1 stores 1,
    /// the same mapping that channelComboBox_SelectedIndexChanged reads back.
    /// </summary>
    private void visibleBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      int i = 0;
      try
      {
        string tmpChanName = (string)channelComboBox.SelectedItem;
        GetSelfStructIndex(tmpChanName, out i);
        Dialog_OverlappedChannelsStruct[i].visible = visibleBox.SelectedIndex;
      }
      catch { return; }
    }

    private void traceMarkerType_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      int i = 0;
      try
      {
        string tmpChanName = (string)channelComboBox.SelectedItem;
        GetSelfStructIndex(tmpChanName, out i);

        // The cases follow the item order set in ChannelDialogBoxResetText, and index -1 (no
        // selection) matches none, leaving the record unchanged.
        switch (traceMarkerType.SelectedIndex)
        {
          case 0:
            Dialog_OverlappedChannelsStruct[i].markerType = MarkerType.None;
            break;
          case 1:
            Dialog_OverlappedChannelsStruct[i].markerType = MarkerType.Circle;
            break;
          case 2:
            Dialog_OverlappedChannelsStruct[i].markerType = MarkerType.Square;
            break;
          case 3:
            Dialog_OverlappedChannelsStruct[i].markerType = MarkerType.Diamond;
            break;
        }
      }
      catch { return; }
    }

    private void traceMarkerSize_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      int i = 0;
      try
      {
        string tmpChanName = (string)channelComboBox.SelectedItem;
        GetSelfStructIndex(tmpChanName, out i);
        int tmpMarkerSize = traceMarkerSize.SelectedIndex;
        // Index 0 to 5 becomes size 1 to 6, so index 2 stores 3, and a cleared selection stores 0.
        Dialog_OverlappedChannelsStruct[i].markerSize = tmpMarkerSize + 1;
      }
      catch { return; }
    }

    private void traceLineType_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      int i = 0;
      try
      {
        string tmpChanName = (string)channelComboBox.SelectedItem;
        GetSelfStructIndex(tmpChanName, out i);

        // The cases follow the three items added in ChannelDialogBoxResetText, and -1 leaves
        // lineType unchanged.
        switch (traceLineType.SelectedIndex)
        {
          case 0:
            Dialog_OverlappedChannelsStruct[i].lineType = LineType.Solid;
            break;
          case 1:
            Dialog_OverlappedChannelsStruct[i].lineType = LineType.Dot;
            break;
          case 2:
            Dialog_OverlappedChannelsStruct[i].lineType = LineType.Dash;
            break;
        }
      }
      catch { return; }
    }

    private void traceLineThickness_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      int i = 0;
      try
      {
        string tmpChanName = (string)channelComboBox.SelectedItem;
        GetSelfStructIndex(tmpChanName, out i);
        int tmpLineThickness = traceLineThickness.SelectedIndex;
        // Index 0 to 4 becomes thickness 1 to 5, the inverse of the minus one applied when a
        // channel is loaded.
        Dialog_OverlappedChannelsStruct[i].lineThickness = tmpLineThickness + 1;
      }
      catch { return; }
    }

    private void gridlinevisiblecomboBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      int i = 0;
      try
      {
        string tmpChanName = (string)channelComboBox.SelectedItem;
        GetSelfStructIndex(tmpChanName, out i);
        // Stored the same way as visibleBox: the index itself is stored as gridlineVisble.
        Dialog_OverlappedChannelsStruct[i].gridlineVisble = gridlinevisiblecomboBox.SelectedIndex;
      }
      catch { return; }
    }

    /// <summary>
    /// Fires both after a color pick and when a channel is loaded, and in the latter case it stores
    /// the color just read.
    /// </summary>
    private void traceColor_BackColorChanged(object sender, EventArgs e)
    {
      int i = 0;
      try
      {
        string tmpChanName = (string)channelComboBox.SelectedItem;
        GetSelfStructIndex(tmpChanName, out i);
        Dialog_OverlappedChannelsStruct[i].chanColor = traceColor.BackColor;
      }
      catch { return; }
    }

    private void alarmTraceColor_BackColorChanged(object sender, EventArgs e)
    {
      int i = 0;
      try
      {
        string tmpChanName = (string)channelComboBox.SelectedItem;
        GetSelfStructIndex(tmpChanName, out i);
        Dialog_OverlappedChannelsStruct[i].alarmColor = alarmTraceColor.BackColor;
      }
      catch { return; }
    }

    private void gridlinecolortextBox_BackColorChanged(object sender, EventArgs e)
    {
      int i = 0;
      try
      {
        string tmpChanName = (string)channelComboBox.SelectedItem;
        GetSelfStructIndex(tmpChanName, out i);
        Dialog_OverlappedChannelsStruct[i].gridlineColor = gridlinecolortextBox.BackColor;
      }
      catch { return; }
    }

    /// <summary>
    /// Replaces the designer captions and list items with entries from MainForm.LangCVT, where most
    /// captions join two or three entries with spaces and end with a colon. The item count and
    /// order of each rebuilt list must match the index mappings in the load and change handlers:
    /// two entries per on/off box, four marker types and three line types. The size and thickness
    /// combos keep their designer numbers.
    /// </summary>
    private void ChannelDialogBoxResetText()
    {
      this.cancelButton.Text = MainForm.LangCVT[107];

      this.Text = MainForm.LangCVT[119] + " " + MainForm.LangCVT[120];
      this.channelLabel.Text = MainForm.LangCVT[119] + ":";
      this.visibleLable.Text = MainForm.LangCVT[121] + ":";
      this.traceMarkerTypeLabel.Text = MainForm.LangCVT[122] + " " + MainForm.LangCVT[123] + ":";
      this.traceMarkerSizeLabel.Text = MainForm.LangCVT[122] + " " + MainForm.LangCVT[124] + ":";
      this.traceLineTypeLabel.Text = MainForm.LangCVT[125] + " " + MainForm.LangCVT[123] + ":";
      this.traceLineThicknessLabel.Text = MainForm.LangCVT[125] + " " + MainForm.LangCVT[126] + ":";
      this.traceColorLabel.Text = MainForm.LangCVT[127] + " " + MainForm.LangCVT[129] + " " + MainForm.LangCVT[130] + ":";
      this.alarmTraceLabel.Text = MainForm.LangCVT[128] + " " + MainForm.LangCVT[129] + " " + MainForm.LangCVT[130] + ":";
      this.gridlinevisible.Text = MainForm.LangCVT[131] + " " + MainForm.LangCVT[125] + " " + MainForm.LangCVT[121] + ":";
      this.gridlinecolorlable.Text = MainForm.LangCVT[131] + " " + MainForm.LangCVT[125] + " " + MainForm.LangCVT[130] + ":";
      this.applyButton.Text = MainForm.LangCVT[132];

      //visibleBox items
      this.visibleBox.Items.Clear();
      this.visibleBox.Items.Add(MainForm.LangCVT[17]);
      this.visibleBox.Items.Add(MainForm.LangCVT[18]);

      //trace marker types and size and trace line types and width
      this.traceMarkerType.Items.Clear();
      this.traceMarkerType.Items.Add(MainForm.LangCVT[133]);
      this.traceMarkerType.Items.Add(MainForm.LangCVT[134]);
      this.traceMarkerType.Items.Add(MainForm.LangCVT[135]);
      this.traceMarkerType.Items.Add(MainForm.LangCVT[136]);
      this.traceLineType.Items.Clear();
      this.traceLineType.Items.Add(MainForm.LangCVT[137]);
      this.traceLineType.Items.Add(MainForm.LangCVT[138]);
      this.traceLineType.Items.Add(MainForm.LangCVT[139]);
     
      //gridLineVisiblecomboBox Items
      this.gridlinevisiblecomboBox.Items.Clear();
      this.gridlinevisiblecomboBox.Items.Add(MainForm.LangCVT[17]);
      this.gridlinevisiblecomboBox.Items.Add(MainForm.LangCVT[18]);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // The designer container is released only on an explicit Dispose call, not from a finalizer,
      // and the base Form then frees its own resources.
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OverlappedChannelsDialogBox));
            this.gridlinecolortextBox = new System.Windows.Forms.TextBox();
            this.gridlinecolorbtn = new System.Windows.Forms.Button();
            this.gridlinecolorlable = new System.Windows.Forms.Label();
            this.gridlinevisible = new System.Windows.Forms.Label();
            this.applyButton = new System.Windows.Forms.Button();
            this.gridlinevisiblecomboBox = new System.Windows.Forms.ComboBox();
            this.traceColor = new System.Windows.Forms.TextBox();
            this.visibleBox = new System.Windows.Forms.ComboBox();
            this.visibleLable = new System.Windows.Forms.Label();
            this.channelComboBox = new System.Windows.Forms.ComboBox();
            this.channelLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.alarmTraceColorBtn = new System.Windows.Forms.Button();
            this.alarmTraceColor = new System.Windows.Forms.TextBox();
            this.alarmTraceLabel = new System.Windows.Forms.Label();
            this.traceColorButton = new System.Windows.Forms.Button();
            this.traceLineThickness = new System.Windows.Forms.ComboBox();
            this.traceGroup = new System.Windows.Forms.GroupBox();
            this.traceLineType = new System.Windows.Forms.ComboBox();
            this.traceMarkerSize = new System.Windows.Forms.ComboBox();
            this.traceMarkerType = new System.Windows.Forms.ComboBox();
            this.traceColorLabel = new System.Windows.Forms.Label();
            this.traceLineThicknessLabel = new System.Windows.Forms.Label();
            this.traceLineTypeLabel = new System.Windows.Forms.Label();
            this.traceMarkerSizeLabel = new System.Windows.Forms.Label();
            this.traceMarkerTypeLabel = new System.Windows.Forms.Label();
            this.traceGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridlinecolortextBox
            // 
            this.gridlinecolortextBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.gridlinecolortextBox.Location = new System.Drawing.Point(112, 224);
            this.gridlinecolortextBox.Name = "gridlinecolortextBox";
            this.gridlinecolortextBox.ReadOnly = true;
            this.gridlinecolortextBox.Size = new System.Drawing.Size(56, 20);
            this.gridlinecolortextBox.TabIndex = 12;
            this.gridlinecolortextBox.BackColorChanged += new System.EventHandler(this.gridlinecolortextBox_BackColorChanged);
            // 
            // gridlinecolorbtn
            // 
            this.gridlinecolorbtn.Location = new System.Drawing.Point(168, 224);
            this.gridlinecolorbtn.Name = "gridlinecolorbtn";
            this.gridlinecolorbtn.Size = new System.Drawing.Size(24, 20);
            this.gridlinecolorbtn.TabIndex = 13;
            this.gridlinecolorbtn.Text = "...";
            this.gridlinecolorbtn.Click += new System.EventHandler(this.gridlinecolorbtn_Click);
            // 
            // gridlinecolorlable
            // 
            this.gridlinecolorlable.Location = new System.Drawing.Point(2, 224);
            this.gridlinecolorlable.Name = "gridlinecolorlable";
            this.gridlinecolorlable.Size = new System.Drawing.Size(108, 23);
            this.gridlinecolorlable.TabIndex = 24;
            this.gridlinecolorlable.Text = "Grid Line Color:";
            // 
            // gridlinevisible
            // 
            this.gridlinevisible.Location = new System.Drawing.Point(2, 200);
            this.gridlinevisible.Name = "gridlinevisible";
            this.gridlinevisible.Size = new System.Drawing.Size(108, 23);
            this.gridlinevisible.TabIndex = 22;
            this.gridlinevisible.Text = "Grid Line Visible:";
            // 
            // applyButton
            // 
            this.applyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.applyButton.Location = new System.Drawing.Point(41, 261);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 17;
            this.applyButton.Text = "Apply";
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // gridlinevisiblecomboBox
            // 
            this.gridlinevisiblecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gridlinevisiblecomboBox.Items.AddRange(new object[] {
            "On",
            "Off"});
            this.gridlinevisiblecomboBox.Location = new System.Drawing.Point(112, 200);
            this.gridlinevisiblecomboBox.Name = "gridlinevisiblecomboBox";
            this.gridlinevisiblecomboBox.Size = new System.Drawing.Size(113, 21);
            this.gridlinevisiblecomboBox.TabIndex = 11;
            this.gridlinevisiblecomboBox.SelectedIndexChanged += new System.EventHandler(this.gridlinevisiblecomboBox_SelectedIndexChanged);
            // 
            // traceColor
            // 
            this.traceColor.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.traceColor.Location = new System.Drawing.Point(112, 152);
            this.traceColor.Name = "traceColor";
            this.traceColor.ReadOnly = true;
            this.traceColor.Size = new System.Drawing.Size(56, 20);
            this.traceColor.TabIndex = 7;
            this.traceColor.BackColorChanged += new System.EventHandler(this.traceColor_BackColorChanged);
            // 
            // visibleBox
            // 
            this.visibleBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.visibleBox.Items.AddRange(new object[] {
            "On",
            "Off"});
            this.visibleBox.Location = new System.Drawing.Point(112, 32);
            this.visibleBox.Name = "visibleBox";
            this.visibleBox.Size = new System.Drawing.Size(113, 21);
            this.visibleBox.TabIndex = 2;
            this.visibleBox.SelectedIndexChanged += new System.EventHandler(this.visibleBox_SelectedIndexChanged);
            // 
            // visibleLable
            // 
            this.visibleLable.Location = new System.Drawing.Point(2, 32);
            this.visibleLable.Name = "visibleLable";
            this.visibleLable.Size = new System.Drawing.Size(100, 23);
            this.visibleLable.TabIndex = 19;
            this.visibleLable.Text = "Visible:";
            // 
            // channelComboBox
            // 
            this.channelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.channelComboBox.DropDownWidth = 250;
            this.channelComboBox.Location = new System.Drawing.Point(112, 8);
            this.channelComboBox.Name = "channelComboBox";
            this.channelComboBox.Size = new System.Drawing.Size(113, 21);
            this.channelComboBox.TabIndex = 1;
            this.channelComboBox.SelectedIndexChanged += new System.EventHandler(this.channelComboBox_SelectedIndexChanged);
            // 
            // channelLabel
            // 
            this.channelLabel.Location = new System.Drawing.Point(2, 10);
            this.channelLabel.Name = "channelLabel";
            this.channelLabel.Size = new System.Drawing.Size(88, 16);
            this.channelLabel.TabIndex = 16;
            this.channelLabel.Text = "Channel:";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(123, 261);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 18;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // alarmTraceColorBtn
            // 
            this.alarmTraceColorBtn.Location = new System.Drawing.Point(168, 176);
            this.alarmTraceColorBtn.Name = "alarmTraceColorBtn";
            this.alarmTraceColorBtn.Size = new System.Drawing.Size(24, 20);
            this.alarmTraceColorBtn.TabIndex = 10;
            this.alarmTraceColorBtn.Text = "...";
            this.alarmTraceColorBtn.Click += new System.EventHandler(this.alarmTraceColorBtn_Click);
            // 
            // alarmTraceColor
            // 
            this.alarmTraceColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.alarmTraceColor.Location = new System.Drawing.Point(112, 176);
            this.alarmTraceColor.Name = "alarmTraceColor";
            this.alarmTraceColor.Size = new System.Drawing.Size(60, 20);
            this.alarmTraceColor.TabIndex = 9;
            this.alarmTraceColor.BackColorChanged += new System.EventHandler(this.alarmTraceColor_BackColorChanged);
            // 
            // alarmTraceLabel
            // 
            this.alarmTraceLabel.Location = new System.Drawing.Point(2, 176);
            this.alarmTraceLabel.Name = "alarmTraceLabel";
            this.alarmTraceLabel.Size = new System.Drawing.Size(108, 23);
            this.alarmTraceLabel.TabIndex = 13;
            this.alarmTraceLabel.Text = "Alarm Trace Color:";
            // 
            // traceColorButton
            // 
            this.traceColorButton.Location = new System.Drawing.Point(168, 152);
            this.traceColorButton.Name = "traceColorButton";
            this.traceColorButton.Size = new System.Drawing.Size(24, 20);
            this.traceColorButton.TabIndex = 8;
            this.traceColorButton.Text = "...";
            this.traceColorButton.Click += new System.EventHandler(this.traceColorButton_Click);
            // 
            // traceLineThickness
            // 
            this.traceLineThickness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.traceLineThickness.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.traceLineThickness.Location = new System.Drawing.Point(112, 128);
            this.traceLineThickness.Name = "traceLineThickness";
            this.traceLineThickness.Size = new System.Drawing.Size(113, 21);
            this.traceLineThickness.TabIndex = 6;
            this.traceLineThickness.SelectedIndexChanged += new System.EventHandler(this.traceLineThickness_SelectedIndexChanged);
            // 
            // traceGroup
            // 
            this.traceGroup.Controls.Add(this.gridlinecolortextBox);
            this.traceGroup.Controls.Add(this.gridlinecolorbtn);
            this.traceGroup.Controls.Add(this.gridlinecolorlable);
            this.traceGroup.Controls.Add(this.gridlinevisiblecomboBox);
            this.traceGroup.Controls.Add(this.gridlinevisible);
            this.traceGroup.Controls.Add(this.traceColor);
            this.traceGroup.Controls.Add(this.visibleBox);
            this.traceGroup.Controls.Add(this.visibleLable);
            this.traceGroup.Controls.Add(this.channelComboBox);
            this.traceGroup.Controls.Add(this.channelLabel);
            this.traceGroup.Controls.Add(this.alarmTraceColorBtn);
            this.traceGroup.Controls.Add(this.alarmTraceColor);
            this.traceGroup.Controls.Add(this.alarmTraceLabel);
            this.traceGroup.Controls.Add(this.traceColorButton);
            this.traceGroup.Controls.Add(this.traceLineThickness);
            this.traceGroup.Controls.Add(this.traceLineType);
            this.traceGroup.Controls.Add(this.traceMarkerSize);
            this.traceGroup.Controls.Add(this.traceMarkerType);
            this.traceGroup.Controls.Add(this.traceColorLabel);
            this.traceGroup.Controls.Add(this.traceLineThicknessLabel);
            this.traceGroup.Controls.Add(this.traceLineTypeLabel);
            this.traceGroup.Controls.Add(this.traceMarkerSizeLabel);
            this.traceGroup.Controls.Add(this.traceMarkerTypeLabel);
            this.traceGroup.Location = new System.Drawing.Point(6, 7);
            this.traceGroup.Name = "traceGroup";
            this.traceGroup.Size = new System.Drawing.Size(225, 248);
            this.traceGroup.TabIndex = 16;
            this.traceGroup.TabStop = false;
            // 
            // traceLineType
            // 
            this.traceLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.traceLineType.Items.AddRange(new object[] {
            "Solid",
            "Dot",
            "Dash"});
            this.traceLineType.Location = new System.Drawing.Point(112, 104);
            this.traceLineType.Name = "traceLineType";
            this.traceLineType.Size = new System.Drawing.Size(113, 21);
            this.traceLineType.TabIndex = 5;
            this.traceLineType.SelectedIndexChanged += new System.EventHandler(this.traceLineType_SelectedIndexChanged);
            // 
            // traceMarkerSize
            // 
            this.traceMarkerSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.traceMarkerSize.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"});
            this.traceMarkerSize.Location = new System.Drawing.Point(112, 80);
            this.traceMarkerSize.Name = "traceMarkerSize";
            this.traceMarkerSize.Size = new System.Drawing.Size(113, 21);
            this.traceMarkerSize.TabIndex = 4;
            this.traceMarkerSize.SelectedIndexChanged += new System.EventHandler(this.traceMarkerSize_SelectedIndexChanged);
            // 
            // traceMarkerType
            // 
            this.traceMarkerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.traceMarkerType.Items.AddRange(new object[] {
            "None",
            "Circle",
            "Square",
            "Diamond"});
            this.traceMarkerType.Location = new System.Drawing.Point(112, 56);
            this.traceMarkerType.Name = "traceMarkerType";
            this.traceMarkerType.Size = new System.Drawing.Size(113, 21);
            this.traceMarkerType.TabIndex = 3;
            this.traceMarkerType.SelectedIndexChanged += new System.EventHandler(this.traceMarkerType_SelectedIndexChanged);
            // 
            // traceColorLabel
            // 
            this.traceColorLabel.Location = new System.Drawing.Point(2, 152);
            this.traceColorLabel.Name = "traceColorLabel";
            this.traceColorLabel.Size = new System.Drawing.Size(104, 23);
            this.traceColorLabel.TabIndex = 6;
            this.traceColorLabel.Text = "Data Trace Color:";
            // 
            // traceLineThicknessLabel
            // 
            this.traceLineThicknessLabel.Location = new System.Drawing.Point(2, 128);
            this.traceLineThicknessLabel.Name = "traceLineThicknessLabel";
            this.traceLineThicknessLabel.Size = new System.Drawing.Size(108, 23);
            this.traceLineThicknessLabel.TabIndex = 5;
            this.traceLineThicknessLabel.Text = "Line Thickness:";
            // 
            // traceLineTypeLabel
            // 
            this.traceLineTypeLabel.Location = new System.Drawing.Point(2, 104);
            this.traceLineTypeLabel.Name = "traceLineTypeLabel";
            this.traceLineTypeLabel.Size = new System.Drawing.Size(88, 23);
            this.traceLineTypeLabel.TabIndex = 4;
            this.traceLineTypeLabel.Text = "Line Type:";
            // 
            // traceMarkerSizeLabel
            // 
            this.traceMarkerSizeLabel.Location = new System.Drawing.Point(2, 80);
            this.traceMarkerSizeLabel.Name = "traceMarkerSizeLabel";
            this.traceMarkerSizeLabel.Size = new System.Drawing.Size(88, 23);
            this.traceMarkerSizeLabel.TabIndex = 3;
            this.traceMarkerSizeLabel.Text = "Marker Size:";
            // 
            // traceMarkerTypeLabel
            // 
            this.traceMarkerTypeLabel.Location = new System.Drawing.Point(2, 56);
            this.traceMarkerTypeLabel.Name = "traceMarkerTypeLabel";
            this.traceMarkerTypeLabel.Size = new System.Drawing.Size(88, 23);
            this.traceMarkerTypeLabel.TabIndex = 2;
            this.traceMarkerTypeLabel.Text = "Marker Type:";
            // 
            // OverlappedChannelsDialogBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(237, 291);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.traceGroup);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OverlappedChannelsDialogBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Channel Setup";
            this.traceGroup.ResumeLayout(false);
            this.traceGroup.PerformLayout();
            this.ResumeLayout(false);

    }
    #endregion
  }
}
