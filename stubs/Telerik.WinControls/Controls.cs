// Stand-in for Telerik RadControls for WinForms (controls): the real library is not served by any
// registry. Only the members that RotatingImages calls, each built on the Windows Forms control
// that does the same work.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public class ShapedForm : Form
    {
    }

    public class RadLabel : Label, ISupportInitialize
    {
        public RadLabel()
        {
            AutoSize = true;
        }

        public string ThemeName { get; set; }
        public RadElement RootElement { get; } = new RadElement();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadButton : Button, ISupportInitialize
    {
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        public string ThemeName { get; set; }
        public bool AutoScroll { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadPanel : Panel, ISupportInitialize
    {
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A spin box whose Value throws outside Minimum..Maximum and raises ValueChanged when it changes.
    /// </summary>
    public class RadSpinEditor : NumericUpDown
    {
        public string ThemeName { get; set; }
        public bool ShowBorder { get; set; }
        public RadElement RootElement { get; } = new RadElement();
    }

    public class ValueChangingEventArgs : CancelEventArgs
    {
    }

    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(ToggleState toggleState)
        {
            ToggleState = toggleState;
        }

        public ToggleState ToggleState { get; }
    }

    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    /// <summary>
    /// On or Off; buttons of this kind that share a container are exclusive, as radio buttons are.
    /// </summary>
    public class RadToggleButton : RadioButton, ISupportInitialize
    {
        public event StateChangedEventHandler ToggleStateChanged;

        public ToggleState ToggleState
        {
            get { return Checked ? ToggleState.On : ToggleState.Off; }
            set { Checked = value == ToggleState.On; }
        }

        public bool IsChecked { get { return Checked; } set { Checked = value; } }
        public ContentAlignment RadioCheckAlignment { get { return CheckAlign; } set { CheckAlign = value; } }
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
        }
    }

    public class RadRadioButton : RadToggleButton
    {
    }

    public class RadListBox : ListBox
    {
    }

    public class RadProgressBar : ProgressBar
    {
        public int Value1 { get { return Value; } set { Value = value; } }
    }

    public class RadStatusStrip : StatusStrip
    {
        public RadStatusStrip()
        {
            Items = new RadItemCollection(base.Items, null);
        }

        public new RadItemCollection Items { get; }
    }

    /// <summary>
    /// A page of a RadTabStrip, or the tab of a ribbon command tab.
    /// </summary>
    public class TabItem : TabPage
    {
        internal bool selecting;

        public TabItem()
        {
        }

        public TabItem(string text) : base(text)
        {
        }

        public bool IsSelected
        {
            get { return Parent is TabControl tabs && tabs.SelectedTab == this; }
            set
            {
                if (value && Parent is TabControl tabs)
                {
                    selecting = true;
                    tabs.SelectedTab = this;
                    selecting = false;
                }
            }
        }

        internal void PerformClick()
        {
            OnClick(EventArgs.Empty);
        }
    }

    public class RadTabStrip : TabControl
    {
        public TabPageCollection Items { get { return TabPages; } }
        public string ThemeName { get; set; }
    }
}
