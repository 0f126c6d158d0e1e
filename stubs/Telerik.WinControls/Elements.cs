// Stand-in for Telerik RadControls for WinForms (element tree and items): the real library is not
// served by any registry. Only the members that RotatingImages calls, built on Windows Forms: each
// item is shown through a ToolStrip item that its container places.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Hidden, Collapsed }

    public enum RadAutoSizeMode { FitToAvailableSize, WrapAroundChildren }

    public class RadElement
    {
        public List<RadElement> Children { get; } = new List<RadElement>();
        public string Name { get; set; }
        public string Class { get; set; }
        public Color ForeColor { get; set; }
        public RadAutoSizeMode AutoSizeMode { get; set; }

        public RadElement GetChildAt(int index)
        {
            return Children[index];
        }
    }

    /// <summary>
    /// An element that shows and acts through a ToolStrip item; its container puts that item on screen.
    /// </summary>
    public class RadItem : RadElement
    {
        internal readonly ToolStripItem View;

        public event EventHandler Click;

        protected RadItem(ToolStripItem view)
        {
            View = view;
            view.Click += (sender, e) => Click?.Invoke(this, e);
        }

        public string Text { get { return View.Text; } set { View.Text = value; } }
        public string ToolTipText { get { return View.ToolTipText; } set { View.ToolTipText = value; } }
        public bool Enabled { get { return View.Enabled; } set { View.Enabled = value; } }
        public Image Image { get { return View.Image; } set { View.Image = value; } }
        public object Tag { get; set; }

        public ElementVisibility Visibility
        {
            get { return View.Available ? ElementVisibility.Visible : ElementVisibility.Collapsed; }
            // Hidden and Collapsed both take the item off its strip and give up its space, and the
            // getter reports either one as Collapsed; in Telerik, Hidden keeps the item's space.
            set { View.Available = value == ElementVisibility.Visible; }
        }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// Items of a container, looked up by index or by name; the container is told of each one added or removed.
    /// </summary>
    public class RadItemCollection<T> : Collection<T> where T : RadItem
    {
        private readonly Action<int, T> inserted;
        private readonly Action<T> removed;

        internal RadItemCollection(Action<int, T> inserted, Action<T> removed)
        {
            this.inserted = inserted;
            this.removed = removed;
        }

        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                {
                    if (item.Name == name)
                    {
                        return item;
                    }
                }
                return null;
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            inserted?.Invoke(index, item);
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            removed?.Invoke(item);
        }

        protected override void ClearItems()
        {
            while (Count > 0)
            {
                RemoveItem(Count - 1);
            }
        }
    }

    public class RadItemCollection : RadItemCollection<RadItem>
    {
        internal RadItemCollection(Action<int, RadItem> inserted, Action<RadItem> removed) : base(inserted, removed)
        {
        }

        /// <summary>
        /// Items shown in a ToolStrip item list, after marker (or from its start when marker is null).
        /// </summary>
        internal RadItemCollection(ToolStripItemCollection target, ToolStripItem marker)
            : this((index, item) => target.Insert(marker == null ? index : target.IndexOf(marker) + 1 + index, item.View),
                   item => target.Remove(item.View))
        {
        }
    }

    public class RadThemeManager : Component
    {
    }

    public struct HslColor
    {
        public double A, H, S, L;

        public static HslColor FromAhsl(double h, double s, double l)
        {
            return new HslColor { A = 255, H = h, S = s, L = l };
        }
    }

    public class RadColorDialog : Component
    {
        private readonly ColorDialog dialog = new ColorDialog { FullOpen = true };

        public Color SelectedColor { get { return dialog.Color; } set { dialog.Color = value; } }
        public HslColor SelectedHslColor { get; set; }

        public DialogResult ShowDialog()
        {
            return dialog.ShowDialog();
        }
    }
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On, Indeterminate }
}

namespace Telerik.WinControls.Themes
{
    /// <summary>
    /// This stub loads no theme, so ThemeName settings change nothing; in Telerik, this component
    /// makes the Vista theme available by that name.
    /// </summary>
    public class VistaTheme : Component
    {
    }
}

namespace Telerik.WinControls.UI
{
    public class RadLabelElement : RadItem
    {
        public RadLabelElement() : base(new ToolStripStatusLabel()) { }
    }

    public class RadToolStripSeparatorItem : RadItem
    {
        public RadToolStripSeparatorItem() : base(new ToolStripSeparator()) { }
    }

    public class RadButtonElement : RadItem
    {
        public RadButtonElement() : base(new ToolStripButton()) { }

        public TextImageRelation TextImageRelation
        {
            get { return View.TextImageRelation; }
            set { View.TextImageRelation = value; }
        }
    }

    public class RadImageButtonElement : RadButtonElement
    {
    }

    public class RadMenuItem : RadItem
    {
        public RadMenuItem() : base(new ToolStripMenuItem()) { }

        public RadMenuItem(string text, object tag) : this()
        {
            Text = text;
            Tag = tag;
        }
    }

    public class RadMenuHeaderItem : RadItem
    {
        public RadMenuHeaderItem() : base(new ToolStripLabel()) { View.Font = new Font(View.Font, FontStyle.Bold); }
    }

    /// <summary>
    /// A menu button: its third child is the button element that it shows.
    /// </summary>
    public class RadMenuButtonItem : RadItem
    {
        public RadMenuButtonItem() : this(new RadButtonElement()) { }

        private RadMenuButtonItem(RadButtonElement button) : base(button.View)
        {
            ButtonElement = button;
            Children.Add(new RadElement());
            Children.Add(new RadElement());
            Children.Add(button);
        }

        public RadButtonElement ButtonElement { get; }
    }

    public class RadListBoxItem : RadItem
    {
        public RadListBoxItem() : base(new ToolStripLabel()) { }

        public RadListBoxItem(string text) : this()
        {
            Text = text;
        }
    }

    public class RadOffice2007ScreenTipElement : RadElement
    {
    }

    public class ContextualTabGroup : RadElement
    {
    }

    /// <summary>
    /// A drop-down button; DropDownOpening comes before its items show, and may cancel it.
    /// </summary>
    public class RadToolStripOverFlowButtonElement : RadItem
    {
        public RadToolStripOverFlowButtonElement() : base(new ToolStripDropDownButton())
        {
            ToolStripDropDownButton button = (ToolStripDropDownButton)View;
            Items = new RadItemCollection(button.DropDownItems, null);
            button.DropDown.Opening += (sender, e) => DropDownOpening?.Invoke(this, e);
        }

        public event CancelEventHandler DropDownOpening;

        public RadItemCollection Items { get; }
    }
}
