/*
 * Theme data: ThemeModel wraps a ThemeData record whose Structure is a string, and ThemesConfig
 * lists logos, colors and SectionsColors entries for each node.
 */
using System;
using System.Collections.Generic;

namespace RalraBex.Models.Models.Theme
{
    public class ThemeModel
    {
        public ThemeData Data { get; set; }
        public object Pagination { get; set; }
    }

    public class ThemeData
    {
        public string Structure { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// Typed as object, so these fields accept any JSON value and must be cast before use.
        /// </summary>
        public object CreationUser { get; set; }
        public DateTime CreationDate { get; set; }
        public object LastModificationUser { get; set; }
        public object LastModificationDate { get; set; }
    }

    public class SectionsColor
    {
        public int NodeId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Colors are kept as strings and are not parsed.
        /// </summary>
        public string Color { get; set; }
    }
    
    public class ThemesConfig
    {
        public string MainLogo { get; set; }
        public string MobileLogo { get; set; }
        /// <summary>
        /// First has no Color suffix, unlike the other two color properties.
        /// </summary>
        public string First { get; set; }
        public string SecondColor { get; set; }
        public string ThirdColor { get; set; }
        public string ImgSource { get; set; }
        public List<SectionsColor> SectionsColors { get; set; }
    }
}
