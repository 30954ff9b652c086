/*
 * Models a menu tree: a MenuModel holds top-level Items, and each item has optional Menu target
 * data and nested Childs that can recurse to any depth. AppMenu, AppMenuItem and AppMenuModel are
 * flatter records of node id, title and URL.
 */
using System;
using System.Collections.Generic;

namespace RalraBex.Models.Models.Menu
{
    public class MenuModel
    {
        public int Id { get; set; }
        public int Type { get; set; }
        public List<Item> Items { get; set; }
    }

    /// <summary>
    /// Top-level entry; Menu? is the enum from RalraBex.Models.Enums only if the class Menu in this
    /// namespace does not shadow it.
    /// </summary>
    public class Item
    {
        public string Title { get; set; }
        public string Label { get; set; }
        /// <summary>
        /// Menu here names the Menu class declared in this namespace, because the file imports no
        /// other Menu; that class gives the target's type, URL and node id.
        /// </summary>
        public Menu? Menu { get; set; }
        public List<Child> Childs { get; set; }
    }

    public class Child
    {
        public string Title { get; set; }
        public string Label { get; set; }
        public Menu? Menu { get; set; }
        public List<Child> Childs { get; set; }
    }

    public class Menu
    {
        public int MenuType { get; set; }
        public string Url { get; set; }
        public int NodeId { get; set; }
    }

    public class AppMenu
    {
        /// <summary>
        /// A public field rather than a property, and it starts as an empty list.
        /// </summary>
        public List<AppMenuItem> AppMenuItem = new List<AppMenuItem>();
    }

    public class AppMenuItem
    {
        public int NodeId { get; set; }
        public string Url { get; set; }
        public string Title { get; set; }
    }

    public class AppMenuModel
    {
        public int NodeId { get; set; }
        public string Title { get; set; }
        public string Url { get; set; }
    }
}
