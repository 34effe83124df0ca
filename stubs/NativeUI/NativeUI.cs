// A small working replacement for the NativeUI menu library, which is not on this machine, written from the
// calls in src/PoliceMenuV.cs. Menus take the key of the running tick through GTA.Game.IsKeyPressed and are
// drawn as text on standard output.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GTA;

namespace NativeUI
{
    public delegate void ItemSelectEvent(UIMenu sender, UIMenuItem selectedItem, int index);
    public delegate void ItemListEvent(UIMenu sender, UIMenuListItem listItem, int newIndex);

    public class MenuPool
    {
        readonly List<UIMenu> menus = new List<UIMenu>();

        public void Add(UIMenu menu)
        {
            menus.Add(menu);
        }

        /// <summary>
        /// A new menu with the parent's title and the text as its subtitle, opened by an item of that text
        /// in the parent.
        /// </summary>
        public UIMenu AddSubMenu(UIMenu parent, string text)
        {
            UIMenu submenu = new UIMenu(parent.Title, text) { Parent = parent };
            Add(submenu);
            UIMenuItem item = new UIMenuItem(text, "");
            parent.AddItem(item);
            parent.Submenus[item] = submenu;
            return submenu;
        }

        public void RefreshIndex()
        {
            menus.ForEach(m => m.Selection = 0);
        }

        public bool IsAnyMenuOpen()
        {
            return menus.Any(m => m.Visible);
        }

        /// <summary>
        /// The one visible menu takes this tick's key, then the menu visible after it is drawn.
        /// </summary>
        public void ProcessMenus()
        {
            menus.FirstOrDefault(m => m.Visible)?.ProcessKey();
            menus.FirstOrDefault(m => m.Visible)?.Draw();
        }
    }

    public class UIMenu
    {
        public UIMenu(string title, string subtitle)
        {
            Title = title;
            Subtitle = subtitle;
        }

        internal string Title { get; }
        internal string Subtitle { get; }
        public bool Visible { get; set; }
        internal List<UIMenuItem> MenuItems { get; } = new List<UIMenuItem>();
        internal UIMenu Parent;
        internal readonly Dictionary<UIMenuItem, UIMenu> Submenus = new Dictionary<UIMenuItem, UIMenu>();
        internal int Selection;

        public event ItemSelectEvent OnItemSelect;
        public event ItemListEvent OnListChange;

        public void AddItem(UIMenuItem item)
        {
            MenuItems.Add(item);
        }

        internal void ProcessKey()
        {
            int count = MenuItems.Count;
            UIMenuItem selected = count == 0 ? null : MenuItems[Selection];
            UIMenuListItem list = selected as UIMenuListItem;
            if (Game.IsKeyPressed(Keys.Back))
            {
                Visible = false;
                if (Parent != null)
                    Parent.Visible = true;
            }
            else if (selected == null)
            {
                // An empty menu has nothing to move to or choose.
            }
            else if (Game.IsKeyPressed(Keys.Up) || Game.IsKeyPressed(Keys.Down))
            {
                Selection = (Selection + (Game.IsKeyPressed(Keys.Up) ? count - 1 : 1)) % count;
            }
            else if (list != null && (Game.IsKeyPressed(Keys.Left) || Game.IsKeyPressed(Keys.Right)))
            {
                int entries = list.Items.Count;
                list.Index = (list.Index + (Game.IsKeyPressed(Keys.Left) ? entries - 1 : 1)) % entries;
                OnListChange?.Invoke(this, list, list.Index);
            }
            else if (Game.IsKeyPressed(Keys.Enter))
            {
                if (Submenus.TryGetValue(selected, out UIMenu submenu))
                {
                    Visible = false;
                    submenu.Visible = true;
                }
                else
                {
                    OnItemSelect?.Invoke(this, selected, Selection);
                }
            }
        }

        internal void Draw()
        {
            Console.WriteLine("[" + Title + " | " + Subtitle + "]");
            for (int i = 0; i < MenuItems.Count; i++)
            {
                UIMenuListItem list = MenuItems[i] as UIMenuListItem;
                Console.WriteLine((i == Selection ? " > " : "   ") + MenuItems[i].Text
                    + (list == null ? "" : " < " + list.IndexToItem(list.Index) + " >"));
            }
            if (MenuItems.Count > 0 && MenuItems[Selection].Description != "")
                Console.WriteLine("   (" + MenuItems[Selection].Description + ")");
        }
    }

    public class UIMenuItem
    {
        public UIMenuItem(string text, string description)
        {
            Text = text;
            Description = description;
        }

        internal string Text { get; }
        internal string Description { get; }
    }

    public class UIMenuListItem : UIMenuItem
    {
        public UIMenuListItem(string text, List<dynamic> items, int index) : base(text, "")
        {
            Items = items;
            Index = index;
        }

        internal List<dynamic> Items { get; }
        internal int Index { get; set; }

        public dynamic IndexToItem(int index)
        {
            return Items[index];
        }
    }
}
