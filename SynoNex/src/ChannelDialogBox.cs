/*
 * A modal dialog that edits plot trace settings on private copies of channel property values and
 * keeps the edited copies in its public fields for reading after it closes. The settings are
 * visibility, marker type and size, line type and thickness, trace, alarm and gridline colors. A
 * constructor copies each channel's fields into Dialog_ChannelsStruct and the dew point values
 * into Dialog_DewPointStruct, then ChannelDialogBoxResetText fills labels and lists. Choosing a
 * name in channelComboBox makes GetChannelNum map it to an array index, or -1 for dew point, and
 * the selection handler loads that entry into the controls. Each control's change handler then
 * writes the new value back into the same entry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SynoNex
{
	/// <summary>
	/// Dialog for editing the trace properties of the plot channels.
	/// </summary>
	public class ChannelDialogBox : Form
	{
        /// <summary>
        /// Working copies edited by the dialog, one element per source channel; GetChannelNum's
        /// result indexes this array directly. Elements are assigned field by field without being
        /// constructed, which works only because ChannelsPropertyStruct is a value type.
        /// </summary>
        public ChannelsPropertyStruct[] Dialog_ChannelsStruct;
        /// <summary>
        /// Copy of the dew point trace settings, used whenever GetChannelNum returns -1 for the
        /// selected name.
        /// </summary>
        public ChannelsPropertyStruct Dialog_DewPointStruct;

        /// <summary>
        /// Chooses how a selected name becomes an index: false uses the fixed name table in
        /// GetChannelNum, true searches MainForm.s_CdlPlot.Channels by name. It also decides
        /// whether the dew point and alarm-color branches of the selection handler run.
        /// </summary>
        private bool IsBeaconData;
        private GroupBox traceGroup;
        public Button applyButton;
        public Button cancelButton;
        private Button traceColorButton;
        public Label traceMarkerTypeLabel;
        public Label traceMarkerSizeLabel;
        public Label traceLineTypeLabel;
        public Label traceLineThicknessLabel;
        public Label traceColorLabel;
        public ComboBox traceMarkerType;
        public ComboBox traceMarkerSize;
        public ComboBox traceLineType;
        public ComboBox traceLineThickness;
        private Button alarmTraceColorBtn;
        public TextBox alarmTraceColor;
        public Label alarmTraceLabel;
        public Label channelLabel;
        public ComboBox channelComboBox;
        public Label visibleLable;
        public ComboBox visibleBox;
        public TextBox traceColor;
        public TextBox gridlinecolortextBox;
        private Button gridlinecolorbtn;
        public Label gridlinecolorlable;
        public ComboBox gridlinevisiblecomboBox;
        public Label gridlinevisible;
		private System.ComponentModel.Container components;


        /// <summary>
        /// Builds the full dialog from MainForm's own channel array, keeping the alarm and gridline
        /// rows visible at their designer positions.
        /// </summary>
        public ChannelDialogBox()
        {
            // Must run first so the controls exist before ChannelDialogBoxResetText replaces their
            // text and list items.
            InitializeComponent();

            IsBeaconData = false;
            // Sized to MainForm.m_ChannelsStruct so that index i here and there refer to the same
            // channel.
            Dialog_ChannelsStruct = new ChannelsPropertyStruct[MainForm.m_ChannelsStruct.Length];

            // Copy Channel properties (for editing)
            for (int i = 0; i < Dialog_ChannelsStruct.Length; i++)
            {
                // Copying each field into this dialog's own value-type elements means edits change
                // only Dialog_ChannelsStruct, never MainForm.m_ChannelsStruct.
                Dialog_ChannelsStruct[i].visible = MainForm.m_ChannelsStruct[i].visible;
                Dialog_ChannelsStruct[i].markerType = MainForm.m_ChannelsStruct[i].markerType;
                Dialog_ChannelsStruct[i].markerSize = MainForm.m_ChannelsStruct[i].markerSize;
                Dialog_ChannelsStruct[i].lineType = MainForm.m_ChannelsStruct[i].lineType;
                Dialog_ChannelsStruct[i].lineThickness = MainForm.m_ChannelsStruct[i].lineThickness;
                Dialog_ChannelsStruct[i].chanColor = MainForm.m_ChannelsStruct[i].chanColor;
                Dialog_ChannelsStruct[i].alarmColor = MainForm.m_ChannelsStruct[i].alarmColor;
                Dialog_ChannelsStruct[i].gridlineVisble = MainForm.m_ChannelsStruct[i].gridlineVisble;
                Dialog_ChannelsStruct[i].gridlineColor = MainForm.m_ChannelsStruct[i].gridlineColor;
            }

            // Copy DewPoint channel properties (for editing)
            Dialog_DewPointStruct = new ChannelsPropertyStruct();
            Dialog_DewPointStruct.visible = MainForm.m_DewPointChannelsStruct.visible;
            Dialog_DewPointStruct.markerType = MainForm.m_DewPointChannelsStruct.markerType;
            Dialog_DewPointStruct.markerSize = MainForm.m_DewPointChannelsStruct.markerSize;
            Dialog_DewPointStruct.lineType = MainForm.m_DewPointChannelsStruct.lineType;
            Dialog_DewPointStruct.lineThickness = MainForm.m_DewPointChannelsStruct.lineThickness;
            Dialog_DewPointStruct.chanColor = MainForm.m_DewPointChannelsStruct.chanColor;
            Dialog_DewPointStruct.alarmColor = MainForm.m_DewPointChannelsStruct.alarmColor;
            Dialog_DewPointStruct.gridlineVisble = MainForm.m_DewPointChannelsStruct.gridlineVisble;
            Dialog_DewPointStruct.gridlineColor = MainForm.m_DewPointChannelsStruct.gridlineColor;

            ChannelDialogBoxResetText();
        }

        /// <summary>
        /// Beacon variant: copies the supplied array instead of MainForm's, hides the alarm and
        /// gridline rows and shrinks the form. Because GetChannelNum returns the position of the
        /// name in MainForm.s_CdlPlot.Channels, channelsStruct must have an entry for every
        /// position that can be selected.
        /// </summary>
        public ChannelDialogBox(ChannelsPropertyStruct[] channelsStruct, bool beaconData)
        {
            InitializeComponent();

            IsBeaconData = beaconData;
            // A null channelsStruct throws here, because its Length is read before anything else
            // is done.
            Dialog_ChannelsStruct = new ChannelsPropertyStruct[channelsStruct.Length];

            // Copy Channel properties (for editing)
            for (int i=0; i < Dialog_ChannelsStruct.Length; i++)
            {
                Dialog_ChannelsStruct[i].visible = channelsStruct[i].visible;
                Dialog_ChannelsStruct[i].markerType = channelsStruct[i].markerType;
                Dialog_ChannelsStruct[i].markerSize = channelsStruct[i].markerSize;
                Dialog_ChannelsStruct[i].lineType = channelsStruct[i].lineType;
                Dialog_ChannelsStruct[i].lineThickness = channelsStruct[i].lineThickness;
                Dialog_ChannelsStruct[i].chanColor = channelsStruct[i].chanColor;
                Dialog_ChannelsStruct[i].alarmColor = channelsStruct[i].alarmColor;
                Dialog_ChannelsStruct[i].gridlineVisble = channelsStruct[i].gridlineVisble;
                Dialog_ChannelsStruct[i].gridlineColor = channelsStruct[i].gridlineColor;
            }

            // Copy DewPoint channel properties (for editing)
            Dialog_DewPointStruct = new ChannelsPropertyStruct();
            // In beacon mode GetChannelNum never returns -1, so this copy is carried along but no
            // handler changes it.
            Dialog_DewPointStruct.visible = MainForm.m_DewPointChannelsStruct.visible;
            Dialog_DewPointStruct.markerType = MainForm.m_DewPointChannelsStruct.markerType;
            Dialog_DewPointStruct.markerSize = MainForm.m_DewPointChannelsStruct.markerSize;
            Dialog_DewPointStruct.lineType = MainForm.m_DewPointChannelsStruct.lineType;
            Dialog_DewPointStruct.lineThickness = MainForm.m_DewPointChannelsStruct.lineThickness;
            Dialog_DewPointStruct.chanColor = MainForm.m_DewPointChannelsStruct.chanColor;
            Dialog_DewPointStruct.alarmColor = MainForm.m_DewPointChannelsStruct.alarmColor;
            Dialog_DewPointStruct.gridlineVisble = MainForm.m_DewPointChannelsStruct.gridlineVisble;
            Dialog_DewPointStruct.gridlineColor = MainForm.m_DewPointChannelsStruct.gridlineColor;


            // The rows are hidden, not removed, so the selection handler still loads their values
            // and their change handlers still write them back. Because of this, alarmColor and the
            // gridline settings pass through to the copies unchanged.
            MainForm.SetVisible(alarmTraceLabel, false);
            MainForm.SetVisible(alarmTraceColor, false);
            MainForm.SetVisible(alarmTraceColorBtn, false);
            MainForm.SetVisible(gridlinevisible, false);
            MainForm.SetVisible(gridlinevisiblecomboBox, false);
            MainForm.SetVisible(gridlinecolorlable, false);
            MainForm.SetVisible(gridlinecolortextBox, false);
            MainForm.SetVisible(gridlinecolorbtn, false);

            // With the alarm and gridline rows gone, the form is shortened from its designer
            // client size.
            MainForm.SetSize(this, new Size(315, 311));
            MainForm.SetSize(traceGroup, new Size(270, 286));

            // Moves the buttons up from y = 295 to y = 224, into the space left below the trace
            // color row at y = 175.
            MainForm.SetLocation(applyButton, new Point(52, 224));
            MainForm.SetLocation(cancelButton, new Point(150, 224));

            ChannelDialogBoxResetText();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed cleanup happens on the explicit dispose path; base.Dispose runs in both
            // cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelDialogBox));
            this.traceGroup = new GroupBox();
            this.gridlinecolortextBox = new TextBox();
            this.gridlinecolorbtn = new Button();
            this.gridlinecolorlable = new Label();
            this.gridlinevisiblecomboBox = new ComboBox();
            this.gridlinevisible = new Label();
            this.traceColor = new TextBox();
            this.visibleBox = new ComboBox();
            this.visibleLable = new Label();
            this.channelComboBox = new ComboBox();
            this.channelLabel = new Label();
            this.alarmTraceColorBtn = new Button();
            this.alarmTraceColor = new TextBox();
            this.alarmTraceLabel = new Label();
            this.traceColorButton = new Button();
            this.traceLineThickness = new ComboBox();
            this.traceLineType = new ComboBox();
            this.traceMarkerSize = new ComboBox();
            this.traceMarkerType = new ComboBox();
            this.traceColorLabel = new Label();
            this.traceLineThicknessLabel = new Label();
            this.traceLineTypeLabel = new Label();
            this.traceMarkerSizeLabel = new Label();
            this.traceMarkerTypeLabel = new Label();
            this.applyButton = new Button();
            this.cancelButton = new Button();
            traceGroup.SuspendLayout();
            this.SuspendLayout();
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
            this.traceGroup.Location = new System.Drawing.Point(10, 2);
            this.traceGroup.Name = "traceGroup";
            this.traceGroup.Size = new System.Drawing.Size(270, 286);
            this.traceGroup.TabIndex = 0;
            this.traceGroup.TabStop = false;
            // 
            // gridlinecolortextBox
            // 
            this.gridlinecolortextBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.gridlinecolortextBox.Location = new System.Drawing.Point(134, 258);
            this.gridlinecolortextBox.Name = "gridlinecolortextBox";
            this.gridlinecolortextBox.ReadOnly = true;
            this.gridlinecolortextBox.Size = new System.Drawing.Size(68, 22);
            this.gridlinecolortextBox.TabIndex = 12;
            this.gridlinecolortextBox.BackColorChanged += new System.EventHandler(this.gridlinecolortextBox_BackColorChanged);
            // 
            // gridlinecolorbtn
            // 
            this.gridlinecolorbtn.Location = new System.Drawing.Point(202, 258);
            this.gridlinecolorbtn.Name = "gridlinecolorbtn";
            this.gridlinecolorbtn.Size = new System.Drawing.Size(28, 24);
            this.gridlinecolorbtn.TabIndex = 13;
            this.gridlinecolorbtn.Text = "...";
            this.gridlinecolorbtn.Click += new System.EventHandler(this.gridlinecolorbtn_Click);
            // 
            // gridlinecolorlable
            // 
            this.gridlinecolorlable.Location = new System.Drawing.Point(2, 258);
            this.gridlinecolorlable.Name = "gridlinecolorlable";
            this.gridlinecolorlable.Size = new System.Drawing.Size(130, 27);
            this.gridlinecolorlable.TabIndex = 24;
            this.gridlinecolorlable.Text = "Grid Line Color:";
            // 
            // gridlinevisiblecomboBox
            // 
            this.gridlinevisiblecomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.gridlinevisiblecomboBox.Items.AddRange(new object[] {
            "On",
            "Off"});
            this.gridlinevisiblecomboBox.Location = new System.Drawing.Point(134, 231);
            this.gridlinevisiblecomboBox.Name = "gridlinevisiblecomboBox";
            this.gridlinevisiblecomboBox.Size = new System.Drawing.Size(136, 24);
            this.gridlinevisiblecomboBox.TabIndex = 11;
            this.gridlinevisiblecomboBox.SelectedIndexChanged += new System.EventHandler(this.gridlinevisiblecomboBox_SelectedIndexChanged);
            // 
            // gridlinevisible
            // 
            this.gridlinevisible.Location = new System.Drawing.Point(2, 231);
            this.gridlinevisible.Name = "gridlinevisible";
            this.gridlinevisible.Size = new System.Drawing.Size(130, 26);
            this.gridlinevisible.TabIndex = 22;
            this.gridlinevisible.Text = "Grid Line Visible:";
            // 
            // traceColor
            // 
            this.traceColor.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.traceColor.Location = new System.Drawing.Point(134, 175);
            this.traceColor.Name = "traceColor";
            this.traceColor.ReadOnly = true;
            this.traceColor.Size = new System.Drawing.Size(68, 22);
            this.traceColor.TabIndex = 7;
            this.traceColor.BackColorChanged += new System.EventHandler(this.traceColor_BackColorChanged);
            // 
            // visibleBox
            // 
            this.visibleBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.visibleBox.Items.AddRange(new object[] {
            "On",
            "Off"});
            this.visibleBox.Location = new System.Drawing.Point(134, 37);
            this.visibleBox.Name = "visibleBox";
            this.visibleBox.Size = new System.Drawing.Size(136, 24);
            this.visibleBox.TabIndex = 2;
            this.visibleBox.SelectedIndexChanged += new System.EventHandler(this.visibleBox_SelectedIndexChanged);
            // 
            // visibleLable
            // 
            this.visibleLable.Location = new System.Drawing.Point(2, 37);
            this.visibleLable.Name = "visibleLable";
            this.visibleLable.Size = new System.Drawing.Size(120, 26);
            this.visibleLable.TabIndex = 19;
            this.visibleLable.Text = "Visible:";
            // 
            // channelComboBox
            // 
            this.channelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.channelComboBox.DropDownWidth = 150;
            this.channelComboBox.Location = new System.Drawing.Point(134, 9);
            this.channelComboBox.Name = "channelComboBox";
            this.channelComboBox.Size = new System.Drawing.Size(136, 24);
            this.channelComboBox.TabIndex = 1;
            this.channelComboBox.SelectedIndexChanged += new System.EventHandler(this.channelComboBox_SelectedIndexChanged);
            // 
            // channelLabel
            // 
            this.channelLabel.Location = new System.Drawing.Point(2, 12);
            this.channelLabel.Name = "channelLabel";
            this.channelLabel.Size = new System.Drawing.Size(106, 18);
            this.channelLabel.TabIndex = 16;
            this.channelLabel.Text = "Channel:";
            // 
            // alarmTraceColorBtn
            // 
            this.alarmTraceColorBtn.Location = new System.Drawing.Point(202, 203);
            this.alarmTraceColorBtn.Name = "alarmTraceColorBtn";
            this.alarmTraceColorBtn.Size = new System.Drawing.Size(28, 23);
            this.alarmTraceColorBtn.TabIndex = 10;
            this.alarmTraceColorBtn.Text = "...";
            this.alarmTraceColorBtn.Click += new System.EventHandler(this.alarmTraceColorBtn_Click);
            // 
            // alarmTraceColor
            // 
            this.alarmTraceColor.BorderStyle = BorderStyle.FixedSingle;
            this.alarmTraceColor.Location = new System.Drawing.Point(134, 203);
            this.alarmTraceColor.Name = "alarmTraceColor";
            this.alarmTraceColor.Size = new System.Drawing.Size(72, 22);
            this.alarmTraceColor.TabIndex = 9;
            this.alarmTraceColor.BackColorChanged += new System.EventHandler(this.alarmTraceColor_BackColorChanged);
            // 
            // alarmTraceLabel
            // 
            this.alarmTraceLabel.Location = new System.Drawing.Point(2, 203);
            this.alarmTraceLabel.Name = "alarmTraceLabel";
            this.alarmTraceLabel.Size = new System.Drawing.Size(130, 27);
            this.alarmTraceLabel.TabIndex = 13;
            this.alarmTraceLabel.Text = "Alarm Trace Color:";
            // 
            // traceColorButton
            // 
            this.traceColorButton.Location = new System.Drawing.Point(202, 175);
            this.traceColorButton.Name = "traceColorButton";
            this.traceColorButton.Size = new System.Drawing.Size(28, 23);
            this.traceColorButton.TabIndex = 8;
            this.traceColorButton.Text = "...";
            this.traceColorButton.Click += new System.EventHandler(this.traceColorButton_Click);
            // 
            // traceLineThickness
            // 
            this.traceLineThickness.DropDownStyle = ComboBoxStyle.DropDownList;
            this.traceLineThickness.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.traceLineThickness.Location = new System.Drawing.Point(134, 148);
            this.traceLineThickness.Name = "traceLineThickness";
            this.traceLineThickness.Size = new System.Drawing.Size(136, 24);
            this.traceLineThickness.TabIndex = 6;
            this.traceLineThickness.SelectedIndexChanged += new System.EventHandler(this.traceLineThickness_SelectedIndexChanged);
            // 
            // traceLineType
            // 
            this.traceLineType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.traceLineType.Items.AddRange(new object[] {
            "Solid",
            "Dot",
            "Dash"});
            this.traceLineType.Location = new System.Drawing.Point(134, 120);
            this.traceLineType.Name = "traceLineType";
            this.traceLineType.Size = new System.Drawing.Size(136, 24);
            this.traceLineType.TabIndex = 5;
            this.traceLineType.SelectedIndexChanged += new System.EventHandler(this.traceLineType_SelectedIndexChanged);
            // 
            // traceMarkerSize
            // 
            this.traceMarkerSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.traceMarkerSize.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"});
            this.traceMarkerSize.Location = new System.Drawing.Point(134, 92);
            this.traceMarkerSize.Name = "traceMarkerSize";
            this.traceMarkerSize.Size = new System.Drawing.Size(136, 24);
            this.traceMarkerSize.TabIndex = 4;
            this.traceMarkerSize.SelectedIndexChanged += new System.EventHandler(this.traceMarkerSize_SelectedIndexChanged);
            // 
            // traceMarkerType
            // 
            this.traceMarkerType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.traceMarkerType.Items.AddRange(new object[] {
            "None",
            "Circle",
            "Square",
            "Diamond"});
            this.traceMarkerType.Location = new System.Drawing.Point(134, 65);
            this.traceMarkerType.Name = "traceMarkerType";
            this.traceMarkerType.Size = new System.Drawing.Size(136, 24);
            this.traceMarkerType.TabIndex = 3;
            this.traceMarkerType.SelectedIndexChanged += new System.EventHandler(this.traceMarkerType_SelectedIndexChanged);
            // 
            // traceColorLabel
            // 
            this.traceColorLabel.Location = new System.Drawing.Point(2, 175);
            this.traceColorLabel.Name = "traceColorLabel";
            this.traceColorLabel.Size = new System.Drawing.Size(125, 27);
            this.traceColorLabel.TabIndex = 6;
            this.traceColorLabel.Text = "Data Trace Color:";
            // 
            // traceLineThicknessLabel
            // 
            this.traceLineThicknessLabel.Location = new System.Drawing.Point(2, 148);
            this.traceLineThicknessLabel.Name = "traceLineThicknessLabel";
            this.traceLineThicknessLabel.Size = new System.Drawing.Size(130, 26);
            this.traceLineThicknessLabel.TabIndex = 5;
            this.traceLineThicknessLabel.Text = "Line Thickness:";
            // 
            // traceLineTypeLabel
            // 
            this.traceLineTypeLabel.Location = new System.Drawing.Point(2, 120);
            this.traceLineTypeLabel.Name = "traceLineTypeLabel";
            this.traceLineTypeLabel.Size = new System.Drawing.Size(106, 27);
            this.traceLineTypeLabel.TabIndex = 4;
            this.traceLineTypeLabel.Text = "Line Type:";
            // 
            // traceMarkerSizeLabel
            // 
            this.traceMarkerSizeLabel.Location = new System.Drawing.Point(2, 92);
            this.traceMarkerSizeLabel.Name = "traceMarkerSizeLabel";
            this.traceMarkerSizeLabel.Size = new System.Drawing.Size(106, 27);
            this.traceMarkerSizeLabel.TabIndex = 3;
            this.traceMarkerSizeLabel.Text = "Marker Size:";
            // 
            // traceMarkerTypeLabel
            // 
            this.traceMarkerTypeLabel.Location = new System.Drawing.Point(2, 65);
            this.traceMarkerTypeLabel.Name = "traceMarkerTypeLabel";
            this.traceMarkerTypeLabel.Size = new System.Drawing.Size(106, 26);
            this.traceMarkerTypeLabel.TabIndex = 2;
            this.traceMarkerTypeLabel.Text = "Marker Type:";
            // 
            // applyButton
            // 
            this.applyButton.DialogResult = DialogResult.OK;
            this.applyButton.Location = new System.Drawing.Point(52, 295);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(90, 27);
            this.applyButton.TabIndex = 14;
            this.applyButton.Text = "Apply";
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(150, 295);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(90, 27);
            this.cancelButton.TabIndex = 15;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // ChannelDialogBox
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(297, 331);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.traceGroup);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChannelDialogBox";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Channel Setup";
            this.Load += new System.EventHandler(this.ChannelDialogBox_Load);
            traceGroup.ResumeLayout(false);
            traceGroup.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion


		/*===========================================================================
		* METHOD:	traceColorButton_Click (Control)
		*
		* RETURNS:	No return value.
		===========================================================================*/
        private void traceColorButton_Click(object sender, System.EventArgs e) 
		{
			// Any exception from showing the color picker is swallowed, so a failure leaves the
			// trace color as it was, with no message.
			try
			{
				ColorDialog MyDialog = new ColorDialog();
				// Lets the user define custom colors.
				MyDialog.AllowFullOpen = true;
				// Allows the user to get help. (The Help button appears in the 
				// dialog box.)
				MyDialog.ShowHelp = true;
				// Setting traceColor.BackColor raises traceColor_BackColorChanged, and that
				// handler writes the color into the selected channel's entry. The struct therefore
				// changes only when the user confirms with OK and picks a different color.
				if (MyDialog.ShowDialog() == DialogResult.OK)
					traceColor.BackColor = MyDialog.Color;
				// Repaints the form after the picker closes.
				this.Invalidate();
				MyDialog.Dispose();
				MyDialog = null;
			}
			catch
			{
			}
		}
		/*===========================================================================
		* METHOD:	applyButton_Click (Control)
		*
		* RETURNS:	No return value.
		===========================================================================*/
        private void applyButton_Click(object sender, System.EventArgs e) 
		{
			// applyButton also has DialogResult set to OK in InitializeComponent; setting it here
			// and closing ends ShowDialog with OK. The edited copies stay readable in the public
			// fields after the form closes.
			DialogResult = DialogResult.OK;
			Close();
		}
		/*===========================================================================
		* METHOD:	cancelButton_Click (Control)
		*
		* RETURNS:	No return value.
		===========================================================================*/
        private void cancelButton_Click(object sender, System.EventArgs e) 
		{
			// Every handler writes its change as soon as it happens, so Cancel does not undo edits
			// in Dialog_ChannelsStruct. Only the Cancel result tells the code reading these fields
			// to ignore them.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/*===========================================================================
		* METHOD:	alarmTraceColorBtn_Click (Control)
		*
		* RETURNS:	No return value.
		===========================================================================*/
        private void alarmTraceColorBtn_Click(object sender, System.EventArgs e) 
		{
			// Same flow as the trace color button, but without the try, so an exception from the
			// picker propagates to the caller of the event.
			ColorDialog MyDialog = new ColorDialog();
			// Lets the user define custom colors.
			MyDialog.AllowFullOpen = true;
			// Allows the user to get help. (The Help button appears in the 
			// dialog box.)
			MyDialog.ShowHelp = true;
			// The new BackColor reaches the struct through alarmTraceColor_BackColorChanged.
			if (MyDialog.ShowDialog() == DialogResult.OK)
					alarmTraceColor.BackColor = MyDialog.Color;
			this.Invalidate();
			MyDialog.Dispose();
			MyDialog = null;			
		}

		/*===========================================================================
		* METHOD: channelComboBox_SelectedIndexChanged (Control)
		*
		* RETURNS:	No return value.
		===========================================================================*/
        private void channelComboBox_SelectedIndexChanged(object sender, System.EventArgs e) 
		{
			// Loads the selected entry's values into every control. Setting SelectedIndex or
			// BackColor fires those controls' change handlers, which write the shown value back
			// into the same entry. If one assignment throws, for example because a stored size is
			// out of range, the empty catch stops the load there and later controls keep the
			// previous channel's values.
			try
			{
				string item = (string) channelComboBox.SelectedItem;
                if (!IsBeaconData)
                {
                    // This is the same dew point name that GetChannelNum turns into -1, so this
                    // branch and the -1 branches in the change handlers refer to the same entry.
                    if (item != MainForm.LangCVT[413])
                    {
                        // A name that matches no rule gives 0, so the first channel's values are
                        // shown.
                        int channelNum = GetChannelNum();

                        // The alarm color row is editable only for the two analog channels; for
                        // every other channel it is disabled but still loaded.
                        if ((item == MainForm.CHANNEL1ANALOG) || (item == MainForm.CHANNEL2ANALOG))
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

                        // A visible value of 0 selects the first item, On, and any other value
                        // selects Off; this matches visibleBox_SelectedIndexChanged, which stores
                        // the index itself.
                        if (Dialog_ChannelsStruct[channelNum].visible == 0)
                            visibleBox.SelectedIndex = 0;
                        else
                            visibleBox.SelectedIndex = 1;

                        // Any markerType outside the four listed shows None. When that changes the
                        // selection, traceMarkerType_SelectedIndexChanged then stores None into
                        // the entry.
                        if (Dialog_ChannelsStruct[channelNum].markerType == MarkerType.None)
                            traceMarkerType.SelectedIndex = 0;
                        else if (Dialog_ChannelsStruct[channelNum].markerType == MarkerType.Circle)
                            traceMarkerType.SelectedIndex = 1;
                        else if (Dialog_ChannelsStruct[channelNum].markerType == MarkerType.Square)
                            traceMarkerType.SelectedIndex = 2;
                        else if (Dialog_ChannelsStruct[channelNum].markerType == MarkerType.Diamond)
                            traceMarkerType.SelectedIndex = 3;
                        else
                            traceMarkerType.SelectedIndex = 0;

                        // Sizes 1 to 6 map to list positions 0 to 5; for example, a size of 4
                        // selects index 3, which shows "4". A size outside that range throws and
                        // ends the load, as described above.
                        traceMarkerSize.SelectedIndex = Dialog_ChannelsStruct[channelNum].markerSize - 1;
                        // Any lineType other than Solid or Dot shows Dash, and when the selection
                        // changes the handler stores Dash.
                        if (Dialog_ChannelsStruct[channelNum].lineType == LineType.Solid)
                            traceLineType.SelectedIndex = 0;
                        else if (Dialog_ChannelsStruct[channelNum].lineType == LineType.Dot)
                            traceLineType.SelectedIndex = 1;
                        else
                            traceLineType.SelectedIndex = 2;
                        // Thickness 1 to 5 maps to index 0 to 4; for example, 2 selects index 1.
                        traceLineThickness.SelectedIndex = Dialog_ChannelsStruct[channelNum].lineThickness - 1;
                        traceColor.BackColor = Dialog_ChannelsStruct[channelNum].chanColor;
                        alarmTraceColor.BackColor = Dialog_ChannelsStruct[channelNum].alarmColor;

                        // Uses the same convention as visible: 0 means On, anything else means
                        // Off.
                        if (Dialog_ChannelsStruct[channelNum].gridlineVisble == 0)
                            gridlinevisiblecomboBox.SelectedIndex = 0;
                        else
                            gridlinevisiblecomboBox.SelectedIndex = 1;

                        gridlinecolortextBox.BackColor = Dialog_ChannelsStruct[channelNum].gridlineColor;
                    }
                    else
                    {
                        // The dew point trace has no alarm color, so the row is disabled while it
                        // is shown.
                        alarmTraceLabel.Enabled = false;
                        alarmTraceColor.Enabled = false;
                        alarmTraceColorBtn.Enabled = false;

                        if (Dialog_DewPointStruct.visible == 0)
                            visibleBox.SelectedIndex = 0;
                        else
                            visibleBox.SelectedIndex = 1;

                        if (Dialog_DewPointStruct.markerType == MarkerType.None)
                            traceMarkerType.SelectedIndex = 0;
                        else if (Dialog_DewPointStruct.markerType == MarkerType.Circle)
                            traceMarkerType.SelectedIndex = 1;
                        else if (Dialog_DewPointStruct.markerType == MarkerType.Square)
                            traceMarkerType.SelectedIndex = 2;
                        else if (Dialog_DewPointStruct.markerType == MarkerType.Diamond)
                            traceMarkerType.SelectedIndex = 3;
                        else
                            traceMarkerType.SelectedIndex = 0;

                        traceMarkerSize.SelectedIndex = Dialog_DewPointStruct.markerSize - 1;
                        if (Dialog_DewPointStruct.lineType == LineType.Solid)
                            traceLineType.SelectedIndex = 0;
                        else if (Dialog_DewPointStruct.lineType == LineType.Dot)
                            traceLineType.SelectedIndex = 1;
                        else
                            traceLineType.SelectedIndex = 2;
                        traceLineThickness.SelectedIndex = Dialog_DewPointStruct.lineThickness - 1;
                        traceColor.BackColor = Dialog_DewPointStruct.chanColor;
                        alarmTraceColor.BackColor = Dialog_DewPointStruct.alarmColor;

                        if (Dialog_DewPointStruct.gridlineVisble == 0)
                            gridlinevisiblecomboBox.SelectedIndex = 0;
                        else
                            gridlinevisiblecomboBox.SelectedIndex = 1;

                        gridlinecolortextBox.BackColor = Dialog_DewPointStruct.gridlineColor;
                    }
                }
                else
                {
                    // Beacon mode skips the dew point and alarm-row logic; the alarm row is
                    // already hidden by the constructor.
                    int channelNum = GetChannelNum();

                    if (Dialog_ChannelsStruct[channelNum].visible == 0)
                        visibleBox.SelectedIndex = 0;
                    else
                        visibleBox.SelectedIndex = 1;

                    if (Dialog_ChannelsStruct[channelNum].markerType == MarkerType.None)
                        traceMarkerType.SelectedIndex = 0;
                    else if (Dialog_ChannelsStruct[channelNum].markerType == MarkerType.Circle)
                        traceMarkerType.SelectedIndex = 1;
                    else if (Dialog_ChannelsStruct[channelNum].markerType == MarkerType.Square)
                        traceMarkerType.SelectedIndex = 2;
                    else if (Dialog_ChannelsStruct[channelNum].markerType == MarkerType.Diamond)
                        traceMarkerType.SelectedIndex = 3;
                    else
                        traceMarkerType.SelectedIndex = 0;

                    traceMarkerSize.SelectedIndex = Dialog_ChannelsStruct[channelNum].markerSize - 1;
                    if (Dialog_ChannelsStruct[channelNum].lineType == LineType.Solid)
                        traceLineType.SelectedIndex = 0;
                    else if (Dialog_ChannelsStruct[channelNum].lineType == LineType.Dot)
                        traceLineType.SelectedIndex = 1;
                    else
                        traceLineType.SelectedIndex = 2;
                    traceLineThickness.SelectedIndex = Dialog_ChannelsStruct[channelNum].lineThickness - 1;
                    traceColor.BackColor = Dialog_ChannelsStruct[channelNum].chanColor;
                    alarmTraceColor.BackColor = Dialog_ChannelsStruct[channelNum].alarmColor;

                    if (Dialog_ChannelsStruct[channelNum].gridlineVisble == 0)
                        gridlinevisiblecomboBox.SelectedIndex = 0;
                    else
                        gridlinevisiblecomboBox.SelectedIndex = 1;

                    gridlinecolortextBox.BackColor = Dialog_ChannelsStruct[channelNum].gridlineColor;
                }
			}
			catch
			{
			}
		}

        /*===========================================================================
		* METHOD:	traceMarkerType_SelectedIndexChanged, etc. (Control)
		*
		* RETURNS:	No return value.
		===========================================================================*/
        private void traceMarkerType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Control.Visible reads false until the form and its parents are shown, so changes
            // made while the dialog is being built are not written into any entry.
            if (channelComboBox.Visible == false)
                return;

            // The target is looked up again on each change, so the value always goes to the entry
            // named by the current channelComboBox selection.
            int channelNum = GetChannelNum();
            int selectVal = traceMarkerType.SelectedIndex;
            // List positions must stay in the order None, Circle, Square, Diamond set by
            // ChannelDialogBoxResetText. An index of -1, which follows a cleared list, matches no
            // case, so nothing is stored.
            switch (selectVal)
            {
                case 0: if (channelNum == -1)
                            Dialog_DewPointStruct.markerType = MarkerType.None;
                        else
                            Dialog_ChannelsStruct[channelNum].markerType = MarkerType.None;
                        break;
                case 1: if (channelNum == -1)
                            Dialog_DewPointStruct.markerType = MarkerType.Circle;
                        else
                            Dialog_ChannelsStruct[channelNum].markerType = MarkerType.Circle;
                        break;
                case 2: if (channelNum == -1)
                            Dialog_DewPointStruct.markerType = MarkerType.Square;
                        else
                            Dialog_ChannelsStruct[channelNum].markerType = MarkerType.Square;
                        break;
                case 3: if (channelNum == -1)
                            Dialog_DewPointStruct.markerType = MarkerType.Diamond;
                        else
                            Dialog_ChannelsStruct[channelNum].markerType = MarkerType.Diamond;
                        break;
            }
        }
        /// <summary>
        /// Stores the position plus one; for example, index 2, showing "3", stores a marker size of
        /// 3.
        /// </summary>
        private void traceMarkerSize_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (channelComboBox.Visible == false)
                return;

            int channelNum = GetChannelNum();
            int selectVal = traceMarkerSize.SelectedIndex;
            if (channelNum == -1)
                Dialog_DewPointStruct.markerSize = selectVal + 1;
            else
                Dialog_ChannelsStruct[channelNum].markerSize = selectVal + 1;
        }
        /// <summary>
        /// Positions follow the order Solid, Dot, Dash from ChannelDialogBoxResetText; -1 matches
        /// no case and stores nothing.
        /// </summary>
        private void traceLineType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (channelComboBox.Visible == false)
                return;

            int channelNum = GetChannelNum();
            int selectVal = traceLineType.SelectedIndex;
            switch (selectVal)
            {
                case 0: if (channelNum == -1)
                            Dialog_DewPointStruct.lineType = LineType.Solid;
                        else
                            Dialog_ChannelsStruct[channelNum].lineType = LineType.Solid;
                        break;
                case 1: if (channelNum == -1)
                            Dialog_DewPointStruct.lineType = LineType.Dot;
                        else
                            Dialog_ChannelsStruct[channelNum].lineType = LineType.Dot;
                        break;
                case 2: if (channelNum == -1)
                            Dialog_DewPointStruct.lineType = LineType.Dash;
                        else
                            Dialog_ChannelsStruct[channelNum].lineType = LineType.Dash;
                        break;
            }
        }
        /// <summary>
        /// Stores the position plus one, so index 0 stores thickness 1 and index 4 stores 5.
        /// </summary>
        private void traceLineThickness_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (channelComboBox.Visible == false)
                return;

            int channelNum = GetChannelNum();
            int selectVal = traceLineThickness.SelectedIndex;
            if (channelNum == -1)
                Dialog_DewPointStruct.lineThickness = selectVal + 1;
            else
                Dialog_ChannelsStruct[channelNum].lineThickness = selectVal + 1;
        }
        /// <summary>
        /// Runs both when the picker sets a new color and when the selection handler loads a
        /// channel's color; in the second case it stores the value just read.
        /// </summary>
        private void traceColor_BackColorChanged(object sender, System.EventArgs e)
        {
            if (channelComboBox.Visible == false)
                return;

            int channelNum = GetChannelNum();
            if (channelNum == -1)
                Dialog_DewPointStruct.chanColor = traceColor.BackColor;
            else
                Dialog_ChannelsStruct[channelNum].chanColor = traceColor.BackColor;
        }
        /// <summary>
        /// Same pattern for the alarm color, which the selection handler loads even while the row
        /// is disabled or hidden.
        /// </summary>
        private void alarmTraceColor_BackColorChanged(object sender, System.EventArgs e)
        {
            if (channelComboBox.Visible == false)
                return;

            int channelNum = GetChannelNum();
            if (channelNum == -1)
                Dialog_DewPointStruct.alarmColor = alarmTraceColor.BackColor;
            else
                Dialog_ChannelsStruct[channelNum].alarmColor = alarmTraceColor.BackColor;
        }
        /// <summary>
        /// The raw index is stored, so 0 means On and 1 means Off, which is the convention the
        /// selection handler reads back.
        /// </summary>
        private void visibleBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (channelComboBox.Visible == false)
                return;

            int channelNum = GetChannelNum();
            if (channelNum == -1)
                Dialog_DewPointStruct.visible = visibleBox.SelectedIndex;
            else
                Dialog_ChannelsStruct[channelNum].visible = visibleBox.SelectedIndex;
        }

        /// <summary>
        /// Same color-picker flow as the trace color button; the result reaches the struct through
        /// gridlinecolortextBox_BackColorChanged.
        /// </summary>
        private void gridlinecolorbtn_Click(object sender, System.EventArgs e)
        {
            try
            {
                ColorDialog MyDialog = new ColorDialog();
                // Lets the user define custom colors.
                MyDialog.AllowFullOpen = true;
                // Allows the user to get help. (The Help button appears in the 
                // dialog box.)
                MyDialog.ShowHelp = true;
                if (MyDialog.ShowDialog() == DialogResult.OK)
                    gridlinecolortextBox.BackColor = MyDialog.Color;
                this.Invalidate();
                MyDialog.Dispose();
                MyDialog = null;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes the gridline color shown in the text box into the selected entry.
        /// </summary>
        private void gridlinecolortextBox_BackColorChanged(object sender, System.EventArgs e)
        {
            if (channelComboBox.Visible == false)
                return;

            int channelNum = GetChannelNum();
            if (channelNum == -1)
                Dialog_DewPointStruct.gridlineColor = gridlinecolortextBox.BackColor;
            else
                Dialog_ChannelsStruct[channelNum].gridlineColor = gridlinecolortextBox.BackColor;
        }
        /// <summary>
        /// Stores 0 for On and 1 for Off, matching the gridline check in the selection handler.
        /// </summary>
        private void gridlinevisiblecomboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (channelComboBox.Visible == false)
                return;

            int channelNum = GetChannelNum();
            if (channelNum == -1)
                Dialog_DewPointStruct.gridlineVisble = gridlinevisiblecomboBox.SelectedIndex;
            else
                Dialog_ChannelsStruct[channelNum].gridlineVisble = gridlinevisiblecomboBox.SelectedIndex;
        }


        /*===========================================================================
        * METHOD:	GetChannelNum (local method)
        *
        * DESCRIPTION:	Find channel in Dialog_ChannelsStruct based on string name from
        *              combo box.
        *
        * RETURNS:	Channel index, or -1 for the dew point channel.
        ===========================================================================*/
        private int GetChannelNum()
        {
            // With nothing selected, item is null. Outside beacon mode the comparisons simply fail
            // and 0 is returned. In beacon mode Trim throws, the catch swallows it, and 0 is
            // returned.
            string item = (string)channelComboBox.SelectedItem;
            // 0 is the fallback for an unmatched name or a swallowed exception, so writes in those
            // cases go to the first channel.
            int channelNum = 0;

            try
            {
                if (!IsBeaconData)
                {
                    // The dew point name maps to -1, which every change handler treats as
                    // Dialog_DewPointStruct.
                    if (item == MainForm.LangCVT[413])
                        channelNum = -1;
                    else if ((item == MainForm.CHANNEL1ANALOG) || (item == MainForm.CHANNEL2ANALOG) || (item == MainForm.CHANNEL2DIGITAL))
                        channelNum = Int16.Parse(item.Substring(item.IndexOf(" ") + 1, 1)) - 1;
                    else if (item == MainForm.TRIGGER1DIGITAL)
                        channelNum = 2;
                    else if (item == MainForm.TRIGGER2DIGITAL)
                        channelNum = 3;
                    else if (item == MainForm.ALARM1DIGITAL)
                        channelNum = 4;
                    else if (item == MainForm.ALARM2DIGITAL)
                        channelNum = 5;
                    else if (item == MainForm.EXTINPUT1DIGITAL)
                        channelNum = 8;
                    else if (item == MainForm.EXTINPUT2DIGITAL)
                        channelNum = 9;
                    else if (item == MainForm.BUTTONDIGITAL)
                        channelNum = 10;
                }
                else
                {
                    // Trimming lets a padded list entry match the plot's channel name. The loop
                    // takes the first match, so duplicate names all resolve to the lowest index,
                    // and no match leaves 0.
                    item = item.Trim();
                    for(int n=0; n < MainForm.s_CdlPlot.Channels.Count; n++)
                    {
                        if(item == MainForm.s_CdlPlot.Channels[n].Name)
                        {
                            channelNum = n;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            // The result is in -1..10 outside beacon mode, and a position in
            // MainForm.s_CdlPlot.Channels, or 0, in beacon mode.
            return channelNum;
        }
        /// <summary>
        /// Replaces the designer's English text with entries from MainForm.LangCVT, building some
        /// labels from several words joined by spaces. traceMarkerSize and traceLineThickness keep
        /// their designer number lists, and channelComboBox is not changed here.
        /// </summary>
        private void ChannelDialogBoxResetText()
		{
			cancelButton.Text = MainForm.LangCVT[107];			// Cancel

			
			this.Text = MainForm.LangCVT[119] + " " + MainForm.LangCVT[120];	// Channel Setup
			channelLabel.Text = MainForm.LangCVT[119] + ":";					// Channel:
			visibleLable.Text = MainForm.LangCVT[121] + ":";					// Visible:
			traceMarkerTypeLabel.Text = MainForm.LangCVT[122] + " " + MainForm.LangCVT[123] + ":";	// Marker Type:
			traceMarkerSizeLabel.Text = MainForm.LangCVT[122] + " " + MainForm.LangCVT[124] + ":";	// Marker Size:
			traceLineTypeLabel.Text = MainForm.LangCVT[125] + " " + MainForm.LangCVT[123] + ":";	// Line Type:
			traceLineThicknessLabel.Text = MainForm.LangCVT[125] + " " + MainForm.LangCVT[126] + ":";	// Line Thickness:
			traceColorLabel.Text = MainForm.LangCVT[127] + " " + MainForm.LangCVT[129] + " " + MainForm.LangCVT[130] + ":";	// Data Trace Color:
			alarmTraceLabel.Text = MainForm.LangCVT[128] + " " + MainForm.LangCVT[129] + " " + MainForm.LangCVT[130] + ":";	// Alarm Trace Color:
            gridlinevisible.Text = MainForm.LangCVT[131] + " " + MainForm.LangCVT[125] + " " + MainForm.LangCVT[121] + ":";	// Grid Line Visible:
            gridlinecolorlable.Text = MainForm.LangCVT[131] + " " + MainForm.LangCVT[125] + " " + MainForm.LangCVT[130] + ":";	// Grid Line Color:

            // The Apply button caption comes from the same table as the other labels.
            applyButton.Text = MainForm.LangCVT[132];

			// Clearing and refilling the lists resets their selection. The order added here is the
			// order the selection and change handlers turn into values, so it must stay On then
			// Off, None, Circle, Square, Diamond, and Solid, Dot, Dash.
			visibleBox.Items.Clear();
            visibleBox.Items.Add(MainForm.LangCVT[17]);		// On
            visibleBox.Items.Add(MainForm.LangCVT[18]);		// Off

			traceMarkerType.Items.Clear();
            traceMarkerType.Items.Add(MainForm.LangCVT[133]);			// None
            traceMarkerType.Items.Add(MainForm.LangCVT[134]);		// Circle
            traceMarkerType.Items.Add(MainForm.LangCVT[135]);		// Square
            traceMarkerType.Items.Add(MainForm.LangCVT[136]);		// Diamond

			traceLineType.Items.Clear();
            traceLineType.Items.Add(MainForm.LangCVT[137]);			// Solid
            traceLineType.Items.Add(MainForm.LangCVT[138]);				// Dot
            traceLineType.Items.Add(MainForm.LangCVT[139]);			// Dash

            // Uses the same On then Off order as visibleBox, so 0 means On in gridlineVisble as
            // well.
            gridlinevisiblecomboBox.Items.Clear();
            gridlinevisiblecomboBox.Items.Add(MainForm.LangCVT[17]);		// On
            gridlinevisiblecomboBox.Items.Add(MainForm.LangCVT[18]);		// Off
        }

        /// <summary>
        /// Wired to Load in InitializeComponent but does nothing; all loading happens in the
        /// constructors and in channelComboBox_SelectedIndexChanged.
        /// </summary>
        private void ChannelDialogBox_Load(object sender, System.EventArgs e) 
        {

        }
	}
}
