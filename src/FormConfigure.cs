/*
 * Hosts a maximized, scrollable configuration form that sizes generated controls from text
 * measurements and passes user actions on to subscribers as numbered events. Sizing runs from
 * DetermineEditSize or DetermineControlSize through MfxStringToDialogUnits, which measures the
 * text with GDI+ and hands the pixels to MfxPixelsToDialogUnits. That method scales by the size
 * stored with Set_ClientDftSize, so that size must be set first. Each control handler funnels into
 * RaiseConfigureFormEvent with an m_configureEvents value cast to int. Static tables of 30 group
 * headers and 30 button positions are shared by every instance of the form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace VisualXpress
{
	public partial class  FormConfigure : System.Windows.Forms.Form
	{
		#region Variable Declration
		private System.Windows.Forms.ToolBar m_ConfigureToolBar;
        
		/// <summary>
		/// Divisor used by MfxPixelsToDialogUnits, so it must be set to a nonzero width and height
		/// through Set_ClientDftSize before any sizing call.
		/// </summary>
		private System.Drawing.Size		m_szClientDftSize;
		
		public ResourceManager		m_pRm;
		public string				m_strFont;
		public FormRect				m_oCurrentLocation;
		public int					m_nRadioNumber;
		public bool					m_bIsFromUser;
		public System.Drawing.Size	m_oMaxFormSize;

		//Edit Controls Declaraction Starts
		public CheckBox				m_pChkCheckBox;
		public Button				m_pBtnButton;
		public TextBox	m_pTbTextBox;
		public Label				m_pLbEditLabel;
		
		public	GroupBox			m_pGbStaticHeader;

		public  GroupBox			m_pGroupBox;

		public  ComboBox			m_pCbComboBox;

		public  Device				m_pCurrentDevice;

		public TextBox				m_pCurrentFocusedTxtBox;
		/// <summary>
		/// Static, so every form shares it; indexes passed to
		/// AddStaticGroupHeaderToControlCollection must be 0 to 29.
		/// </summary>
		public static STATICGROUPTYPE[]	m_oStaticGroup = new STATICGROUPTYPE[30];

		/// <summary>
		/// Static table of 30 positions, the same count DetermineNumberOfButtons caps the button
		/// total at.
		/// </summary>
		public static Point[] m_oButtonPosition = new Point[30];
		
		#endregion Variable Declaration End
		
		#region Class Variable Declaration Starts
		
		private static int m_nUniqueValue;

		/// <summary>
		/// Numbering starts at 1, so the thirty values run from 1 to 30 and 0 is never a valid
		/// event index.
		/// </summary>
		public enum m_configureEvents
		{
			EV_FILE_OPEN = 1,
			EV_FILE_SAVE,
			EV_FILE_SAVE_AS,
			EV_PRINT_CONFIGURATION,
			EV_PRINT_CLONE_BAR_CODE,
			EV_FILE_PRINT_PREVIEW,
			EV_FILE_PRINT_SETTINGS,
			EV_FILE_PREFERENCES,
			EV_FILE_EXIT,
			EV_BUTTON_CLICK,
			EV_DATA_WIZARD_CLICK,
			EV_SYMBOLOGY_PRIO_WIZARD_CLICK,
			EV_TEXT_BOX_CHANGED,
			EV_TEXT_BOX_FOCUSED,
			EV_EDIT_FILE_DESC,
			EV_WINDOW_NEXT,
			EV_WINDOW_PREV,
			EV_WINDOW_POPUP,
			EV_VIEW_PORT_SETTINGS_WINDOW,
			EV_VIEW_CONFIGURE_TOOLBAR,
			EV_VIEW_APPLICATION_EXPLORER,
			EV_VIEW_DEFAULT_LAYOUT,
			EV_COMMUNICATION_WINDOW,
			EV_DEVICE_CONNECT,
			EV_DEVICE_DISCONNECT,
			EV_DEVICE_WRITE_SETTINGS,
			EV_DEVICE_WRITE_ALL_TABLES,
			EV_HELP_ABOUT,
			EV_HELP_ID,
			EV_COMBOBOX_CHANGED,
		};

        /// <summary>
        /// Subscribers receive the event as a plain int and must compare it against
        /// m_configureEvents values cast to int.
        /// </summary>
        public delegate void ConfigureFormEventHandler(Object sender, int eventIndex, System.EventArgs e);
        public event ConfigureFormEventHandler m_pEventHandler;

		public Size Get_ClientDftSize()
		{
			return m_szClientDftSize;
		}
        public void Set_ClientDftSize(Size szClientDefaultSize)
        {
            m_szClientDftSize = szClientDefaultSize;
            return;
        }

		#endregion Class member variable Declaration End


		#region Constructor and destructors

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.Container components = null;

        #endregion 'Constructor and destructors

		#region Initialize Form Data.
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.AutoScrollMargin = new System.Drawing.Size(10, 10);
			this.ClientSize = new System.Drawing.Size(792, 673);
			this.ControlBox = false;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.HelpButton = true;
			this.MinimizeBox = false;
			this.Name = "FormConfigure";
			this.Text = "FormConfigure";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		}
		#endregion

		#region Member Fuction Definitions
		public void DetermineEditSize(string strControl,
									  string	f_pStrTypeName,
									  ref Device Device,
									  int f_nIndex,
									  ref SizeF pStaticTextSize,
									  ref SizeF pEditSize,
									  ref Size	Control,
									  bool	bBlock)
		{
			string strCurrValue;
			// f_nIndex must be a valid index into Device.m_ObArraySettings and that element must
			// be a DeviceSetting, or the lookup or the cast throws.
			DeviceSetting devSet = (DeviceSetting)Device.m_ObArraySettings[f_nIndex];
			
			// Picks the sample text to measure: block fields use twenty W's, read-only fields
			// their actual current value, and editable fields the digits of the maximum, e.g. an
			// m_nMax of 255 gives "255".
			if (bBlock)
			{
				strCurrValue	=	"WWWWWWWWWWWWWWWWWWWW";
			}
			else if ((devSet.IsReadOnly())||(f_pStrTypeName == "EDIT_READONLY"))
			{
				strCurrValue = devSet.GetCurrentValue(Device);
			}
			else
			{
				strCurrValue = Convert.ToString(devSet.m_nMax);
			}
			// Adds two wide characters of padding, so "255" is measured as "255WW".
			strCurrValue +=	"WW";
							
			pEditSize = MfxStringToDialogUnits(strCurrValue, 20, m_strFont);
			pEditSize.Height = pEditSize.Height + 3;

			string strStaticText = strControl + "W";
			pStaticTextSize = MfxStringToDialogUnits(strStaticText, 20, m_strFont);
			pStaticTextSize.Height		+= 3;
			// Only the "Minimum Length" label gets two extra units of width.
			if(	(strControl.CompareTo("Minimum Length"))==0)
			{
				pStaticTextSize.Width = pStaticTextSize.Width +2;
			}

			Control.Height      = (int)pEditSize.Height;
			// The label and the edit sit side by side, so the control's width is their sum and its
			// height is the edit's.
			Control.Width       = (int)(pStaticTextSize.Width + pEditSize.Width);
			
			return;

		}
		
		public void DetermineControlSize(string f_pStrControlName,ref Size Control)
		{
			Size selReqSize;
			selReqSize = MfxStringToDialogUnits(f_pStrControlName, 20, m_strFont);
			// Pads the measured caption by 17 units of width and 3 of height.
			Control.Width			=	selReqSize.Width + 17;
			Control.Height			=	selReqSize.Height + 3;			
			return;
		}

		public Size MfxStringToDialogUnits(string str, int nPoints, 
			string strFontName)
		{
			// The font is four times the requested point size, so nPoints 20 measures with an
			// 80-point font; the temporary Button exists only to supply a Graphics.
			Font f = new Font(strFontName, nPoints * 4);
			SizeF pSize;
			using (Button l_Button = new Button())
			using (Graphics l_Graphics = l_Button.CreateGraphics())
				pSize = l_Graphics.MeasureString(str,f);
			f.Dispose();
			return MfxPixelsToDialogUnits(ref pSize, nPoints, strFontName);
		}
		
        public unsafe void   DetermineNumberOfButtons(string f_pStrTypeName, 
													  ref ArrayList strarrayButton,
													  int* l_nNumberOfButtons,
													  int * l_nNumInColumn1,
													  ref bool bTwoColumns)
		{
			int nIter;
		
			nIter = 0;
			// The list is edited in place for the caller, and each removal steps nIter back so the
			// element that shifts into the freed slot is also checked, e.g. {"A","N/A","N/A","B"}
			// ends as {"A","B"}.
			if (strarrayButton.Count > 0)
			{
				for (nIter = 0 ; nIter < strarrayButton.Count ; nIter++)
				{
					if(String.Compare((string)strarrayButton[nIter], "N/A")== 0)
					{
						strarrayButton.RemoveAt(nIter);
						nIter--;
					}
				}
			}
			
			*l_nNumberOfButtons = strarrayButton.Count;
			if (*l_nNumberOfButtons > 30)
			{
				*l_nNumberOfButtons = 30;
			}

			// Determine the number of buttons in each column.
			if (f_pStrTypeName == "RADIO2")
			{
				// RADIO2 splits the buttons into two columns with half plus one in the first: 5
				// buttons give 3, 4 buttons also give 3, and 0 gives 1.
				bTwoColumns = true;
				*l_nNumInColumn1 = (*l_nNumberOfButtons) / 2 + 1;
			}
			else
			{
				bTwoColumns = false;
				*l_nNumInColumn1 = *l_nNumberOfButtons;
			}
		}

		public void AddStaticGroupHeaderToControlCollection(int f_nGroupBoxNum)
        {
			// A header is shown only if it has a group box and its name is not "None".
			if ((m_oStaticGroup[f_nGroupBoxNum].m_pGbStaticGroupBox != null) &&
				(String.Compare(m_oStaticGroup[f_nGroupBoxNum].m_strName, "None") != 0))
			{
				this.Controls.Add(m_oStaticGroup[f_nGroupBoxNum].m_pGbStaticGroupBox);
			}
		}
						
		public void OnButton_Click(Object sender, System.EventArgs e)
		{
			RaiseConfigureFormEvent(sender, (int)m_configureEvents.EV_BUTTON_CLICK, e);
		}		

		#region OnDataFormat_Click Overridden method
		private void OnDataFormat_Click(Object sender, System.EventArgs e)
		{
			RaiseConfigureFormEvent(sender, (int)m_configureEvents.EV_DATA_WIZARD_CLICK, e);
		}
		#endregion OnDataFormat_Click Overridden method

		#region OnPriorityWizard_Click Overridden method
		private void OnPriorityWizard_Click(Object sender, System.EventArgs e)
		{
			RaiseConfigureFormEvent(sender, (int)m_configureEvents.EV_SYMBOLOGY_PRIO_WIZARD_CLICK, e);
		}		
		#endregion OnPriorityWizard_Click Overridden method
		
		#region OnControl_Focused Overridden method
		private void OnControl_Focused(Object sender, System.EventArgs e)
		{
			RaiseConfigureFormEvent(sender, (int)m_configureEvents.EV_TEXT_BOX_FOCUSED, e);
		}
		#endregion OnControl_Focused Overridden method
	
		#region OnControl_LeftFocus Overridden method
		private void OnControl_LeftFocus(Object sender,System.EventArgs e)
		{
			RaiseConfigureFormEvent(sender, (int)m_configureEvents.EV_TEXT_BOX_CHANGED, e);
		}
		#endregion OnControl_LeftFocus Overridden method
		#region OnComboBox_Changed Accessory Methods
		private void OnComboBox_Changed(Object sender, System.EventArgs e)
		{
			RaiseConfigureFormEvent(sender, (int)m_configureEvents.EV_COMBOBOX_CHANGED, e);
		}
		#endregion OnComboBox_Changed Accessory Methods		

		/// <summary>
		/// Raises EV_TEXT_BOX_CHANGED only when the active control's exact runtime type is TextBox,
		/// so subclasses are skipped; the EventArgs is passed as null, so handlers must not use it.
		/// </summary>
		public void RaiseLeaveFocusEvent()
		{
			if ((this.ActiveControl != null) &&
				(this.ActiveControl.GetType().ToString() == "System.Windows.Forms.TextBox"))
			{
				OnControl_LeftFocus(this.ActiveControl, null);
			}
		}

		/// <summary>
		/// Fills the combo box from the display list m_strarrayFileList, then selects the entry
		/// whose parallel m_strarrayList value equals the device's current value.
		/// </summary>
		public  void InitComboBox(ComboBox pComboBox, DeviceSetting f_pSetting,  ref Device Device)
		{
			int nIndex, nIter;
			string str = null;
			string strCurrentValue;
			int	  nCurrItem;
			Graphics dc;
			int nNumItems;
			int nMaxLength, nLength;
			nCurrItem = 0;

			pComboBox.Items.Clear();
			nNumItems = f_pSetting.m_strarrayFileList.Count;
			// An empty list leaves the combo box cleared, with nothing selected and its width
			// unchanged.
			if (nNumItems > 0)
			{
				dc = pComboBox.CreateGraphics();

				// Determine the string length.
				nMaxLength = -1;
				for (nIter=0; nIter < nNumItems; nIter++)
				{
					// Add the file description to the combobox.
					str = f_pSetting.m_strarrayFileList[nIter].ToString();
					//Removing all spaces in the str
					str	= Module.RemoveWhiteSpaces(str);
					// Skipping blank and "N/A" entries breaks the one-to-one match between combo
					// and list indexes, so the selection below is matched by text, not by index.
					if (str == "N/A" || str == "")
						continue;					
					pComboBox.Items.Add(str);
					// Save the longest list box item
					SizeF sizeF = dc.MeasureString(str,pComboBox.Font);
					nLength = (int)sizeF.Width;
					if (nLength > nMaxLength)
					{
						nMaxLength = nLength;
					}
				}
				dc.Dispose();
				if ((pComboBox.Items.Count > 0))
				{
					strCurrentValue = f_pSetting.GetCurrentValue(Device);

					// Set the combo to the current value.
					str = null;
					// Stops at the end of the shorter of the two parallel lists.
					for (nIter=0 ; nIter < f_pSetting.m_strarrayFileList.Count ; nIter++)
					{
						if(nIter >= f_pSetting.m_strarrayList.Count)
						{
							break;
						}
						if (String.Compare((string)f_pSetting.m_strarrayList[nIter], strCurrentValue)==0)
						{
							str = Module.RemoveWhiteSpaces((string)f_pSetting.m_strarrayFileList[nIter]);
							break;
						}
					}
		
					// If no item matches, nCurrItem stays 0 and the first item is selected.
					for (nIndex = 0 ; nIndex < pComboBox.Items.Count ; nIndex ++)
					{
						if ((string)pComboBox.Items[nIndex] == str)
						{
							nCurrItem = nIndex;
							break;
						}
					}

					// The width is the longest measured item plus 20 pixels.
					pComboBox.Width = nMaxLength + 20;
					pComboBox.SelectedIndex = nCurrItem;
					
				}
			}	
			return;
		}	
		#endregion Member Function Definition End

		public Size MfxPixelsToDialogUnits(ref SizeF PixelSize, int l_nPoints, string l_pStrFontName)
		{			
			Size					oDlgBase  = Get_ClientDftSize();
			Size	oSize = new Size();

			// Convert pixels to dialog units.
			oSize.Width = (int)( (int)(PixelSize.Width * 100.0) / (double)oDlgBase.Width );
			oSize.Height = (int)( (int)(PixelSize.Height * 100.0) / (double)oDlgBase.Height );			
			return oSize;
		}

		private string GetStringLiteral(string f_pStrLiteralId)
		{
			return CApplicationSettings.GetStringLiteral(f_pStrLiteralId);
		}

		/// <summary>
		/// With no subscribers the event is dropped without error.
		/// </summary>
		protected void RaiseConfigureFormEvent(Object sender, int eventIndex, System.EventArgs e) {
			if (this.m_pEventHandler != null) {
				this.m_pEventHandler(sender, eventIndex, e);
			}
		}

		/// <summary>
		/// Describes one static group header, stored in the shared m_oStaticGroup table.
		/// </summary>
		public class STATICGROUPTYPE
		{
			public STATICGROUPTYPE()	{}
			public string m_strName;
			public int	  m_nStartIndex;
			public int	  m_nNumberControls;
			public FormRect	  m_oBox;
			public bool	  m_bExists;
			public GroupBox		  m_pGbStaticGroupBox;
		}
	}
}
