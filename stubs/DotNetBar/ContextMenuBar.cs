// Stand-in for the DevComponents DotNetBar control suite (commercial, served by no package registry).
// ContextMenuBar stays hidden; a right click on a control given to SetContextMenuEx raises the
// ButtonItem's PopupShowing and then shows its SubItems as a menu.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ContextMenuBar : Control, ISupportInitialize
    {
        private readonly SubItemsCollection items = new SubItemsCollection();
        private ContextMenuStrip menu;

        public ContextMenuBar()
        {
            Visible = false;
        }

        public eDockSide DockSide { get; set; }

        public SubItemsCollection Items
        {
            get { return items; }
        }

        public bool Stretch { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        // The menu opens on mouse up, after the control's own handlers (a TreeView raises
        // NodeMouseClick there) have run.
        public void SetContextMenuEx(Control control, ButtonItem item)
        {
            control.MouseUp += delegate(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Right)
                {
                    ShowPopup(control, item, e.Location);
                }
            };
        }

        private void ShowPopup(Control control, ButtonItem popup, Point location)
        {
            popup.RaisePopupShowing();
            if (menu == null)
            {
                menu = new ContextMenuStrip();
            }
            menu.Items.Clear();
            foreach (BaseItem subItem in popup.SubItems)
            {
                if (subItem.BeginGroup && menu.Items.Count > 0)
                {
                    menu.Items.Add(new ToolStripSeparator());
                }
                ButtonItem button = subItem as ButtonItem;
                ToolStripMenuItem menuItem = new ToolStripMenuItem(subItem.Text, button != null ? button.Image : null);
                menuItem.Enabled = subItem.Enabled;
                BaseItem clicked = subItem;
                menuItem.Click += delegate { clicked.RaiseClick(); };
                menu.Items.Add(menuItem);
            }
            menu.Show(control, location);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && menu != null)
            {
                menu.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public abstract class BaseItem
    {
        private readonly SubItemsCollection subItems = new SubItemsCollection();
        private string text = "";
        private bool enabled = true;

        public event EventHandler Click;

        public string Name { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        // Puts a separator before the item.
        public bool BeginGroup { get; set; }

        public SubItemsCollection SubItems
        {
            get { return subItems; }
        }

        internal void RaiseClick()
        {
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }
    }

    public class ButtonItem : BaseItem
    {
        public event EventHandler PopupShowing;

        public Image Image { get; set; }

        public bool AutoExpandOnClick { get; set; }

        public int ImagePaddingHorizontal { get; set; }

        internal void RaisePopupShowing()
        {
            if (PopupShowing != null)
            {
                PopupShowing(this, EventArgs.Empty);
            }
        }
    }

    public class SubItemsCollection : Collection<BaseItem>
    {
        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
            {
                Add(item);
            }
        }
    }
}
