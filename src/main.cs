/*
 * Declares part of the main window, a Telerik ShapedForm, holding its component fields, a few
 * constants and form-level state fields. It also imports the Win32 ShowWindow function and
 * overrides Dispose so that the components container is released before base disposal runs. All
 * fields are private except the UpdateProgressBar delegate, which other code can assign or invoke.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using Telerik.WinControls;
using Telerik.WinControls.UI;
namespace RotatingImages
{
	public partial class main : ShapedForm
	{
		/// <summary>
		/// P/Invoke declaration that passes the window handle and show command straight to user32
		/// and returns its int result unchanged; being public static, callers outside the form can
		/// use it with any window handle.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern int ShowWindow(IntPtr hWnd, int showcmd);

		/// <summary>
		/// When disposing is true (an explicit Dispose call), the components container is released
		/// first; when false (finalizer path), managed objects are left alone and only base cleanup
		/// runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The null check covers a form whose components container was never created, where
			// calling Dispose would throw.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			// Base disposal runs last so the form's own resources are released after the contained
			// components.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Container disposed by the Dispose override above; it stays null unless something assigns
		/// it.
		/// </summary>
		private IContainer components;
		private RadRibbonBar radRibbonBar;
		private RadTabStrip radTabStrip1;
		private TabItem tabItem1;
		private TabItem tabItem2;
		private TabItem tabItem3;
		private RadColorDialog radColorDialog;
		private OpenFileDialog openFileDialog;
		private PictureBox picColor;
		private RadLabel lblViewPortDimension;
		private RadLabel lblBackground;
		private RadTextBox txtProject;
		private RadTextBox radTextBox10;
		private RadLabel lblProjectName;
		private RadLabel lblHighestResolution;
		private RadLabel lblBaseWidth;
		private ToolTip toolTip1;
		private RadListBox lbDimensions;
		private Panel pnlPreview;
		private RadListBoxItem radListBoxItem2;
		private RadListBoxItem radListBoxItem1;
		private PictureBox picView;
		private RadThemeManager radThemeManager1;
		private RadStatusStrip radStatusStrip;
		private RadButtonElement btnNew;
		private RadButtonElement btnSave;
		private RadOffice2007ScreenTipElement radOffice2007ScreenTipElement1;
		private RadOffice2007ScreenTipElement radOffice2007ScreenTipElement2;
		private RadMenuItem mnuNew;
		private RadMenuItem mnuOpen;
		private RadMenuItem mnuSave;
		private RadMenuItem mnuClose;
		private RadOffice2007ScreenTipElement radOffice2007ScreenTipElement3;
		private RadOffice2007ScreenTipElement radOffice2007ScreenTipElement4;
		private RadMenuHeaderItem itmRecentProjects;
		private TabItem tabProject;
		private TabItem tabImageProcessing;
		private TabItem tabView;
		private RadRibbonBarChunk radRibbonBarChunk1;
		/// <summary>
		/// Compile-time constants, so their values are inlined wherever they are used and cannot
		/// change at run time.
		/// </summary>
		private const int MAX_IMAGES = 24;
		private const int ZOOM_LEVEL = 2;
		private const int maxWidth = 2000;
		private const int maxHeight = 2000;
		private GroupBox grpDimensions;
		private GroupBox grpOthers;
		private RadListBoxItem radListBoxItem3;
		private RadImageButtonElement radImageButtonElement1;
		private RadImageButtonElement radImageButtonElement2;
		private RadImageButtonElement radImageButtonElement3;
		private Panel pnlProject;
		private RadRibbonBarChunk radRibbonBarChunk2;
		private RadImageButtonElement radImageButtonElement4;
		private RadImageButtonElement radImageButtonElement5;
		private RadImageButtonElement radImageButtonElement6;
		private RadRibbonBarChunk radRibbonBarChunk3;
		private RadLabelElement lblStatus;
		private RadToolStripSeparatorItem radToolStripSeparatorItem1;
		private RadLabel lblZoomLevel;
		private RadImageButtonElement radImageButtonElement7;
		private RadImageButtonElement radImageButtonElement8;
		private RadImageButtonElement radImageButtonElement9;
		private RadImageButtonElement radImageButtonElement13;
		private RadImageButtonElement radImageButtonElement14;
		private RadImageButtonElement radImageButtonElement15;
		private RadImageButtonElement radImageButtonElement17;
		private RadImageButtonElement radImageButtonElement18;
		private TabItem tabOutput;
		private RadRibbonBarChunk radRibbonBarChunk4;
		private RadImageButtonElement radImageButtonElement10;
		private RadImageButtonElement radImageButtonElement11;
		private RadImageButtonElement radImageButtonElement12;
		private RadSpinEditor spnHighestResolutionX;
		private RadSpinEditor spnViewPortX;
		private RadSpinEditor spnBaseWidth;
		private RadSpinEditor spnHighestResolutionY;
		private RadSpinEditor spnViewPortY;
		private RadSpinEditor spnZoomLevel;
		private RadRadioButton radRadioColor;
		private RadRadioButton radRadioImage;
		private RadButton btnSelectColor;
		private RadRibbonBarChunk radRibbonBarChunk5;
		private RadImageButtonElement radImageButtonElement19;
		private RadImageButtonElement radImageButtonElement20;
		private RadImageButtonElement radImageButtonElement21;
		private RadImageButtonElement radImageButtonElement16;
		private RadRibbonBarChunk radRibbonBarChunk6;
		private RadImageButtonElement radImageButtonElement22;
		private RadImageButtonElement radImageButtonElement23;
		private RadProgressBar radProgressBar2;
		private RadProgressBar radProgressBar1;
		private RadLabelElement lblStatus2;
		private RadGridView radGridView;
		private TabItem tabItem4;
		private ContextualTabGroup contextualTabGroup1;
		private Label lblTotalProgress;
		private RadLabel lblProcessingImage;
		/// <summary>
		/// Public delegate field: it is null until assigned, so invoking it before assignment
		/// throws NullReferenceException.
		/// </summary>
		public UpdateProgressBarDelegate UpdateProgressBar;
		private XmlNode zoomlevels;
		private DateTime dt;
		private RadMenuItem mnuSaveAs;
		private SaveFileDialog saveFileDialog;
		/// <summary>
		/// Defaults to false when the form is constructed, like xmlSaved below.
		/// </summary>
		private bool freshBaseWidth;
		/// <summary>
		/// Holds a reference to a control and is null until first assigned, so readers must check
		/// it before use.
		/// </summary>
		private Control lastControlWithFocus;
		private RadRadioButton radRadioCCW;
		private RadRadioButton radRadioCW;
		private RadLabel lblImageRotation;
		private Panel pnlImageRotation;
		private Panel pnlBackground;
		private TabItem tabItem5;
		private RadImageButtonElement radImageButtonElement25;
		/// <summary>
		/// Decimal field that starts at zero until a value is stored.
		/// </summary>
		private decimal oldZoomLevel;
		private TabItem tabItem6;
		/// <summary>
		/// ActiveX wrapper control; like the other controls here, it is expected to be disposed
		/// through the form's control tree rather than by this class directly.
		/// </summary>
		private AxShockwaveFlashObjects.AxShockwaveFlash axShockwaveFlash;
		private WebBrowser webBrowser;
		private RadRibbonBarChunk radRibbonBarChunk7;
		private TextBox textBoxDescription;
		private Telerik.WinControls.Themes.VistaTheme vistaTheme1;
		private RadButton btnRegister;
		/// <summary>
		/// Boolean state flag that starts false with each new form instance.
		/// </summary>
		private bool xmlSaved;
	}
}
