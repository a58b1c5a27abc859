/*
 * Lays out the configuration page of one device at run time, one control per setting, stacked top
 * to bottom. BuildPage walks the settings in file order, opening a static group whenever the group
 * name changes and closing it before the next one; AddSettingControl places each control at
 * m_oCurrentLocation and moves its top down. The location's right edge only grows, and
 * CloseStaticGroup sizes each group box from that edge and from the top reached. Each control's
 * Tag holds its DeviceSetting for the event handlers.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace VisualXpress
{
	public partial class FormConfigure
	{
		#region Constructor
		/// <summary>
		/// Builds the page for the device: one static group a settings group, holding a control
		/// for each setting.
		/// </summary>
		public FormConfigure(Device f_pDevice)
		{
			InitializeComponent();
			// The dialog-unit conversions divide by the client size, so it is set first.
			Set_ClientDftSize(this.ClientSize);
			// Both fields are set before BuildPage, which reads the device's settings list.
			m_strFont = this.Font.Name;
			m_pCurrentDevice = f_pDevice;
			BuildPage();
		}
		#endregion

		#region Page building
		private void BuildPage()
		{
			// -1 means no group is open yet; CloseStaticGroup ignores it, so the first change of
			// group and an empty settings list close nothing.
			int l_nGroup = -1;
			m_nRadioNumber = 0;
			m_oCurrentLocation = new FormRect();
			// Controls start 24 pixels in and group boxes 16 to the left of that, at 8; m_nRight
			// starts at 0 and is never reset, so each group box is at least as wide as any earlier
			// one.
			m_oCurrentLocation.m_nLeft = 24;
			m_oCurrentLocation.m_nTop = 8;
			for (int i = 0; i < m_pCurrentDevice.m_ObArraySettings.Count; i++)
			{
				DeviceSetting l_pSetting = (DeviceSetting) m_pCurrentDevice.m_ObArraySettings[i];
				// Only consecutive settings share a group: a group name that comes back after
				// another one opens a second box with the same title.
				if (l_nGroup < 0 || m_oStaticGroup[l_nGroup].m_strName != l_pSetting.m_strGroup)
				{
					CloseStaticGroup(l_nGroup);
					l_nGroup++;
					m_oStaticGroup[l_nGroup] = new STATICGROUPTYPE();
					m_oStaticGroup[l_nGroup].m_strName = l_pSetting.m_strGroup;
					m_oStaticGroup[l_nGroup].m_nStartIndex = i;
					m_oStaticGroup[l_nGroup].m_bExists = true;
					m_oStaticGroup[l_nGroup].m_oBox = new FormRect();
					// The box starts at the current top, and the 20-pixel header space is skipped
					// before the first control.
					m_oStaticGroup[l_nGroup].m_oBox.m_nTop = m_oCurrentLocation.m_nTop;
					m_oCurrentLocation.m_nTop += 20;
				}
				m_oStaticGroup[l_nGroup].m_nNumberControls++;
				AddSettingControl(l_pSetting, i);
			}
			CloseStaticGroup(l_nGroup);
		}

		/// <summary>
		/// Places the control of one setting at the current location and moves the location below it.
		/// </summary>
		private void AddSettingControl(DeviceSetting f_pSetting, int f_nIndex)
		{
			Size l_szControl = new Size();
			Point l_ptLocation = new Point(m_oCurrentLocation.m_nLeft, m_oCurrentLocation.m_nTop);
			Control l_pControl;
			switch (f_pSetting.m_strType)
			{
				case "EDIT":
				case "EDIT_READONLY":
					SizeF l_szStatic = new SizeF();
					SizeF l_szEdit = new SizeF();
					// DetermineEditSize fills the label, box and whole-row sizes; the label and
					// text box are added here, so the shared block below leaves the row's bounds
					// alone.
					DetermineEditSize(f_pSetting.m_strName, f_pSetting.m_strType, ref m_pCurrentDevice, f_nIndex, ref l_szStatic, ref l_szEdit, ref l_szControl, false);
					m_pLbEditLabel = new Label();
					m_pLbEditLabel.Text = f_pSetting.m_strName;
					m_pLbEditLabel.Bounds = new Rectangle(l_ptLocation, Size.Ceiling(l_szStatic));
					this.Controls.Add(m_pLbEditLabel);
					m_pTbTextBox = new TextBox();
					m_pTbTextBox.Bounds = new Rectangle(l_ptLocation.X + (int) l_szStatic.Width, l_ptLocation.Y, (int) l_szEdit.Width, (int) l_szEdit.Height);
					m_pTbTextBox.ReadOnly = f_pSetting.IsReadOnly();
					m_pTbTextBox.Text = f_pSetting.GetCurrentValue(m_pCurrentDevice);
					m_pTbTextBox.Enter += new System.EventHandler(this.OnControl_Focused);
					m_pTbTextBox.Leave += new System.EventHandler(this.OnControl_LeftFocus);
					this.Controls.Add(m_pTbTextBox);
					l_pControl = m_pTbTextBox;
					break;
				case "COMBO":
					DetermineControlSize(f_pSetting.m_strName, ref l_szControl);
					m_pLbEditLabel = new Label();
					m_pLbEditLabel.Text = f_pSetting.m_strName;
					m_pLbEditLabel.Bounds = new Rectangle(l_ptLocation, l_szControl);
					this.Controls.Add(m_pLbEditLabel);
					m_pCbComboBox = new ComboBox();
					m_pCbComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
					m_pCbComboBox.Location = new Point(l_ptLocation.X + l_szControl.Width, l_ptLocation.Y);
					this.Controls.Add(m_pCbComboBox);
					// The handler is attached only after InitComboBox, so a selection made while
					// filling the list does not raise OnComboBox_Changed.
					InitComboBox(m_pCbComboBox, f_pSetting, ref m_pCurrentDevice);
					m_pCbComboBox.SelectedIndexChanged += new System.EventHandler(this.OnComboBox_Changed);
					l_szControl.Width += m_pCbComboBox.Width;
					l_szControl.Height = m_pCbComboBox.Height;
					l_pControl = m_pCbComboBox;
					break;
				case "RADIO":
				case "RADIO2":
					l_pControl = CreateRadioGroup(f_pSetting, ref l_szControl);
					break;
				case "CHECK":
					DetermineControlSize(f_pSetting.m_strName, ref l_szControl);
					m_pChkCheckBox = new CheckBox();
					m_pChkCheckBox.Text = f_pSetting.m_strName;
					// Only the value "1" checks the box; any other value, null included, leaves it
					// clear.
					m_pChkCheckBox.Checked = "1" == f_pSetting.GetCurrentValue(m_pCurrentDevice);
					m_pChkCheckBox.Click += new System.EventHandler(this.OnButton_Click);
					l_pControl = m_pChkCheckBox;
					break;
				default:
					DetermineControlSize(f_pSetting.m_strName, ref l_szControl);
					m_pBtnButton = new Button();
					m_pBtnButton.Text = f_pSetting.m_strName;
					// Every type other than DATA_FORMAT that reaches here, unknown ones too, gets
					// the priority wizard handler.
					if (f_pSetting.m_strType == "DATA_FORMAT")
						m_pBtnButton.Click += new System.EventHandler(this.OnDataFormat_Click);
					else
						m_pBtnButton.Click += new System.EventHandler(this.OnPriorityWizard_Click);
					l_pControl = m_pBtnButton;
					break;
			}
			l_pControl.Tag = f_pSetting;
			// Edit and combo rows have already added their controls; the others are placed and
			// added here with the row size.
			if (null == l_pControl.Parent)
			{
				l_pControl.Bounds = new Rectangle(l_ptLocation, l_szControl);
				this.Controls.Add(l_pControl);
			}
			m_oCurrentLocation.m_nRight = Math.Max(m_oCurrentLocation.m_nRight, l_ptLocation.X + l_szControl.Width);
			m_oCurrentLocation.m_nTop += l_szControl.Height + 6;
		}

		/// <summary>
		/// A group box of radio buttons, one a choice other than "N/A", in one column or, for
		/// RADIO2, two; the choice of the current value is checked.
		/// </summary>
		private unsafe GroupBox CreateRadioGroup(DeviceSetting f_pSetting, ref Size f_szGroup)
		{
			int l_nNumberOfButtons, l_nNumInColumn1;
			bool l_bTwoColumns = false;
			Size l_szButton = new Size();
			// A copy, so that DetermineNumberOfButtons can change the list it gets by reference
			// without touching the setting.
			ArrayList l_strarrayButton = new ArrayList(f_pSetting.m_strarrayFileList);
			DetermineNumberOfButtons(f_pSetting.m_strType, ref l_strarrayButton, &l_nNumberOfButtons, &l_nNumInColumn1, ref l_bTwoColumns);

			m_pGroupBox = new GroupBox();
			m_pGroupBox.Text = f_pSetting.m_strName;
			DetermineControlSize(f_pSetting.m_strName, ref f_szGroup);
			foreach (string l_strButton in l_strarrayButton)
			{
				Size l_szText = new Size();
				DetermineControlSize(l_strButton, ref l_szText);
				// All buttons take the widest text's width and the last measured height.
				l_szButton = new Size(Math.Max(l_szButton.Width, l_szText.Width), l_szText.Height);
			}
			for (int i = 0; i < l_nNumberOfButtons; i++)
			{
				// Example: with a width of 60, a height of 20 and 3 buttons in the first column,
				// the fourth button sits at (76, 16) and the fifth at (76, 36).
				m_oButtonPosition[i] = i < l_nNumInColumn1
					? new Point(8, 16 + i * l_szButton.Height)
					: new Point(16 + l_szButton.Width, 16 + (i - l_nNumInColumn1) * l_szButton.Height);
				RadioButton l_pRadio = new RadioButton();
				l_pRadio.Text = (string) l_strarrayButton[i];
				l_pRadio.Bounds = new Rectangle(m_oButtonPosition[i], l_szButton);
				l_pRadio.Checked = f_pSetting.GetValueOfDescription(l_pRadio.Text) == f_pSetting.GetCurrentValue(m_pCurrentDevice);
				l_pRadio.Tag = f_pSetting;
				l_pRadio.Click += new System.EventHandler(this.OnButton_Click);
				m_pGroupBox.Controls.Add(l_pRadio);
			}
			// That example gives a width of at least 144 and a height of 84; the height counts
			// only the first column's buttons.
			f_szGroup.Width = Math.Max(f_szGroup.Width, (l_bTwoColumns ? 24 + 2 * l_szButton.Width : 16 + l_szButton.Width));
			f_szGroup.Height = 24 + l_nNumInColumn1 * l_szButton.Height;
			m_nRadioNumber++;
			return m_pGroupBox;
		}

		/// <summary>
		/// Gives the open static group its box around the controls placed since it began, and adds it.
		/// </summary>
		private void CloseStaticGroup(int f_nGroup)
		{
			if (f_nGroup < 0)
				return;
			FormRect l_oBox = m_oStaticGroup[f_nGroup].m_oBox;
			// The box reaches 16 pixels beyond the controls on both sides, and its bottom is the
			// top the next row would take.
			l_oBox.m_nLeft = m_oCurrentLocation.m_nLeft - 16;
			l_oBox.m_nRight = m_oCurrentLocation.m_nRight + 16;
			l_oBox.m_nBottom = m_oCurrentLocation.m_nTop;
			GroupBox l_pGroup = new GroupBox();
			l_pGroup.Text = m_oStaticGroup[f_nGroup].m_strName;
			l_pGroup.Bounds = Rectangle.FromLTRB(l_oBox.m_nLeft, l_oBox.m_nTop, l_oBox.m_nRight, l_oBox.m_nBottom);
			m_oStaticGroup[f_nGroup].m_pGbStaticGroupBox = l_pGroup;
			AddStaticGroupHeaderToControlCollection(f_nGroup);
			// Example: from top 8, a first control 20 high ends the box at 54 and the next group
			// starts at 70.
			m_oCurrentLocation.m_nTop += 16;
		}
		#endregion
	}
}
