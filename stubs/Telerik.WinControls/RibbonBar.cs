// Stand-in for Telerik RadControls for WinForms (ribbon bar): the real library is not served by any
// registry. Only the members that RotatingImages calls, built on Windows Forms: a top strip with
// the start menu, the quick access buttons and their overflow button, above a tab control whose
// pages hold each command tab's chunks and buttons.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadRibbonBar : Control
    {
        private readonly ToolStrip topStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        private readonly ToolStripDropDownButton startButton = new ToolStripDropDownButton("Start");
        private readonly ToolStripLabel title = new ToolStripLabel { Alignment = ToolStripItemAlignment.Right };
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly RadToolStripOverFlowButtonElement overflowButton = new RadToolStripOverFlowButtonElement();
        private const int RibbonHeight = 110;

        public RadRibbonBar()
        {
            // Selectable, so that a click on the ribbon takes the focus from the form's text boxes.
            SetStyle(ControlStyles.Selectable, true);
            Height = RibbonHeight;
            ToolStripSeparator rightColumn = new ToolStripSeparator();
            ToolStripSeparator bottomStrip = new ToolStripSeparator();
            startButton.DropDownItems.Add(rightColumn);
            startButton.DropDownItems.Add(bottomStrip);
            topStrip.Items.Add(startButton);
            topStrip.Items.Add(overflowButton.View);
            topStrip.Items.Add(title);
            StartMenuItems = new RadItemCollection(startButton.DropDownItems, null);
            StartMenuRightColumnItems = new RadItemCollection(startButton.DropDownItems, rightColumn);
            StartMenuBottomStrip = new RadItemCollection(startButton.DropDownItems, bottomStrip);
            QuickAccessToolBarItems = new RadItemCollection(topStrip.Items, startButton);
            CommandTabs = new RadItemCollection<RadRibbonBarCommandTab>(AddCommandTab, item => tabs.TabPages.Remove(item.Tab));
            RibbonBarElement = new RadRibbonBarElement(overflowButton);
            overflowButton.DropDownOpening += FillOverflow;
            FillOverflow(this, new CancelEventArgs());
            tabs.SelectedIndexChanged += (sender, e) =>
            {
                TabItem tab = tabs.SelectedTab as TabItem;
                if (tab != null && !tab.selecting)
                {
                    tab.PerformClick();
                }
            };
            topStrip.MouseDown += (sender, e) => Focus();
            Controls.Add(tabs);
            Controls.Add(topStrip);
        }

        public RadItemCollection<RadRibbonBarCommandTab> CommandTabs { get; }
        public RadItemCollection StartMenuItems { get; }
        public RadItemCollection StartMenuRightColumnItems { get; }
        public RadItemCollection StartMenuBottomStrip { get; }
        public RadItemCollection QuickAccessToolBarItems { get; }
        public RadRibbonBarElement RibbonBarElement { get; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            title.Text = Text;
        }

        private void AddCommandTab(int index, RadRibbonBarCommandTab commandTab)
        {
            commandTab.Strip.MouseDown += (sender, e) => Focus();
            tabs.TabPages.Insert(index, commandTab.Tab);
        }

        /// <summary>
        /// The overflow drop-down: one entry a quick access button, which shows or hides it, then
        /// the toolbar's place and the ribbon's size.
        /// </summary>
        private void FillOverflow(object sender, CancelEventArgs e)
        {
            overflowButton.Items.Clear();
            foreach (RadItem item in QuickAccessToolBarItems)
            {
                RadItem button = item;
                AddOverflowEntry(button.ToolTipText, button.Visibility == ElementVisibility.Visible, () =>
                    button.Visibility = button.Visibility == ElementVisibility.Visible ? ElementVisibility.Collapsed : ElementVisibility.Visible);
            }
            AddOverflowEntry("Show below the Ribbon", topStrip.Dock == DockStyle.Bottom, () =>
                topStrip.Dock = topStrip.Dock == DockStyle.Top ? DockStyle.Bottom : DockStyle.Top);
            AddOverflowEntry("Minimize the Ribbon", !tabs.Visible, () =>
            {
                tabs.Visible = !tabs.Visible;
                Height = tabs.Visible ? RibbonHeight : topStrip.Height;
            });
        }

        private void AddOverflowEntry(string text, bool isChecked, Action action)
        {
            RadMenuItem entry = new RadMenuItem(text, null);
            ((ToolStripMenuItem)entry.View).Checked = isChecked;
            entry.Click += (sender, e) => action();
            overflowButton.Items.Add(entry);
        }
    }

    /// <summary>
    /// The ribbon's element tree as far as it is reached: the quick access toolbar holds its fill,
    /// then a layout of its items and its overflow button.
    /// </summary>
    public class RadRibbonBarElement : RadElement
    {
        internal RadRibbonBarElement(RadToolStripOverFlowButtonElement overflowButton)
        {
            RadElement layout = new RadElement();
            layout.Children.Add(new RadElement());
            layout.Children.Add(overflowButton);
            QuickAccessToolBar = new RadElement();
            QuickAccessToolBar.Children.Add(new RadElement());
            QuickAccessToolBar.Children.Add(layout);
            Children.Add(QuickAccessToolBar);
        }

        public RadElement QuickAccessToolBar { get; }
    }

    /// <summary>
    /// A ribbon tab: its Tab shows a strip of its chunks, each chunk's caption before its buttons.
    /// </summary>
    public class RadRibbonBarCommandTab : RadItem
    {
        internal readonly ToolStrip Strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill };

        public RadRibbonBarCommandTab(TabItem tab) : base(new ToolStripLabel())
        {
            Tab = tab;
            tab.Controls.Add(Strip);
            Items = new RadItemCollection((index, item) =>
            {
                if (Strip.Items.Count > 0)
                {
                    Strip.Items.Add(new ToolStripSeparator());
                }
                Strip.Items.Add(item.View);
                foreach (RadItem button in ((RadRibbonBarChunk)item).Items)
                {
                    Strip.Items.Add(button.View);
                }
            }, null);
        }

        public TabItem Tab { get; }
        public RadItemCollection Items { get; }
    }

    public class RadRibbonBarChunk : RadItem
    {
        public RadRibbonBarChunk() : base(new ToolStripLabel { ForeColor = SystemColors.GrayText })
        {
            Items = new RadItemCollection((index, item) =>
            {
                ToolStrip owner = View.Owner;
                if (owner != null)
                {
                    owner.Items.Insert(owner.Items.IndexOf(View) + 1 + index, item.View);
                }
            }, item => item.View.Owner?.Items.Remove(item.View));
        }

        public RadItemCollection Items { get; }
    }
}
