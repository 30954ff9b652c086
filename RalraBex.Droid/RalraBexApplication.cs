using System;
using System.Collections.Generic;
using Android.App;
using Android.Runtime;
using RalraBex.Common;
using RalraBex.Models.Enums;
using RalraBex.Models.Models.Menu;
using RalraBex.Models.Models.News;
using RalraBex.Models.Models.Theme;
using RalraBex.Services;
using RalraBex.Services.Api;

namespace RalraBex.Droid
{
    /// <summary>
    /// State shared by the screens: the sidebar menu, the section colours, the device's push user
    /// id and the news list on screen.
    /// </summary>
    [Application]
    public class RalraBexApplication : Application
    {
        public static List<AppMenuModel> appMenu = new List<AppMenuModel>();
        public static List<SectionsColor> CategoriesColor;

        public string OneSignalUserId { get; set; }
        public List<NewsModel> news = new List<NewsModel>();

        public RalraBexApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// Loads the sidebar menu, each child after its parent, and the section colours. Returns
        /// false when the portal can't be read.
        /// </summary>
        public bool LoadMenuAndTheme()
        {
            try
            {
                var menu = new List<AppMenuModel>();
                foreach (var item in new MenuService().GetByType((int)MenuType.Sidebar).Items)
                {
                    menu.Add(new AppMenuModel { NodeId = item.Menu.NodeId, Title = item.Title, Url = item.Menu.Url });
                    AddChildren(menu, item.Childs);
                }

                appMenu = menu;
                CategoriesColor = new ThemeService().GetAll();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static void AddChildren(List<AppMenuModel> menu, List<Child> childs)
        {
            foreach (var child in childs ?? new List<Child>())
            {
                menu.Add(new AppMenuModel { NodeId = child.Menu.NodeId, Title = child.Title, Url = child.Menu.Url });
                AddChildren(menu, child.Childs);
            }
        }

        /// <summary>
        /// Starts a new list, so a screen still holding the previous one keeps it.
        /// </summary>
        public void SetNews()
        {
            news = new List<NewsModel>();
        }

        /// <summary>
        /// Adds a page of a section's news; id 0 is the home. A page the portal can't give adds
        /// nothing.
        /// </summary>
        public void SetNewsByCategory(int id, int from, int take, string name)
        {
            try
            {
                news.AddRange(new NewsService().GetByCategory(id == 0 ? AppSettings.HomeId : id, from, take, name) ?? new List<NewsModel>());
            }
            catch (Exception)
            {
            }
        }
    }
}
