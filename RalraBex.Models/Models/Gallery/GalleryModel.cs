/*
 * Describes one gallery with its audit fields, an id and a name, and keeps its multi-valued fields
 * as lists. The _version_ property binds to a JSON key of exactly that name.
 */
using System.Collections.Generic;

namespace RalraBex.Models.Models.Gallery
{
    public class GalleryModel
    {
        /// <summary>
        /// Only MediaSizesPaths and Discriminator start as empty lists; every other list stays null
        /// until it is set, so readers must check for null.
        /// </summary>
        public GalleryModel()
        {
            MediaSizesPaths = new List<string>();
            Discriminator = new List<string>();
        }
        public string CreationDate { get; set; }
        public bool IsEnabled { get; set; }
        public string LastModificationDate { get; set; }
        public int Id { get; set; }
        public string LastModificationUser { get; set; }
        public string CreationUser { get; set; }
        public string Name { get; set; }
        public List<string> textSearch { get; set; }
        public List<string> MediaUrls { get; set; }
        public List<string> Description { get; set; }
        public List<string> MediaSizesPaths { get; set; }
        public List<string> Title { get; set; }
        public List<int> MediaGalleryId { get; set; }
        public List<string> Discriminator { get; set; }
        public long _version_ { get; set; }
    }
}
