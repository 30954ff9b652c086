/*
 * Models a news article and the helpers that turn its stored media and author data into display
 * strings. NewsModel.GetImage picks one of ImageSizesModel's sizes, and each size getter puts the
 * configured AppSettings.ImageUrl in front of a bare path. NewsAdapterProperties configures a news
 * list, and PrintEditionNewsModel links an article to a printed-edition page.
 */
using System;
using System.Collections.Generic;
using RalraBex.Common;
using RalraBex.Models.Enums;

namespace RalraBex.Models.Models.News
{
    public class NewsModel 
    {
        /// <summary>
        /// PrintEdition starts empty, so callers can add to it without a null check; Galleries gets
        /// the same start through its field initializer.
        /// </summary>
        public NewsModel()
        {
            PrintEdition = new List<PrintEditionNewsModel>();
        }

        public int Id { get; set; }
        public string PublicationDate { get; set; }
        public int[] Nodes_Id { get; set; }
        public string[] Nodes_slug { get; set; }
        public string Description_en { get; set; }
        public string Title_en { get; set; }
        public string Keywords_en { get; set; }
        public string Content_en { get; set; }
        public ImageSizesModel MediaSizesPaths { get; set; }
        public List<PrintEditionNewsModel> PrintEdition { get; set; }
        public string[] AuthorName { get; set; }
        public List<string> Galleries = new List<string>();

        #region Properties to show Media 

        /// <summary>
        /// Returns an empty string when no sizes are set. ListImage reads Size1Path, DetailImage
        /// reads Size3Path, and any other value falls back to Size1Path, so this method never reads
        /// sizes 2, 4 or 5.
        /// </summary>
        public string GetImage(ImageType imageType)
        {
            string imagePath = string.Empty;

            if (MediaSizesPaths == null)
            {
                return string.Empty;
            }

            switch (imageType)
            {
                case ImageType.ListImage:
                    imagePath = MediaSizesPaths.Size1Path;
                    break;
                case ImageType.DetailImage:
                    imagePath = MediaSizesPaths.Size3Path;
                    break;
                default:
                    imagePath = MediaSizesPaths.Size1Path;
                    break;
            }

            return imagePath;
        }

        /// <summary>
        /// Joins authors with commas and no spaces, then puts one space in front: ["A", "B"] gives
        /// " A,B", an empty array gives " ", and null gives an empty string.
        /// </summary>
        public string GetAuthors()
        {
            string authors = string.Empty;

            if (AuthorName != null)
            {
                authors = " " + string.Join(",", AuthorName);
            }

            return authors;

        }

        public string MediaDiscriminator { get; set; }
        public string MediaUrl { get; set; }
        public string[] GalleryMediaUrls { get; set; }

        #endregion
    }

    /// <summary>
    /// Holds five image paths, and every getter applies the same rule, so the five stay consistent
    /// only if they are edited together.
    /// </summary>
    public class ImageSizesModel
    {
        private string _Size1Path;
        private string _Size2Path;
        private string _Size3Path;
        private string _Size4Path;
        private string _Size5Path;

        public string Size1Path
        {
            get
            {
                // Strips "/{0}" to get the base, so a path that already contains the base is
                // returned unchanged and is not prefixed twice. A size with no path gives "".
                if (_Size1Path?.Contains(AppSettings.ImageUrl.Replace("/{0}", "")) == false)
                {
                    // For example, with ImageUrl set to "base/{0}", a stored "a.jpg" becomes
                    // "base/a.jpg", while "base/a.jpg" is returned as it is. A null path makes ?.
                    // yield null, and null == false is false, so a null path takes the else
                    // branch.
                    return String.Format(AppSettings.ImageUrl, _Size1Path);
                }
                else
                {
                    return _Size1Path ?? string.Empty;
                }
            }
            set
            {
                // Stores the value exactly as given; the prefix is added only when the value is
                // read, so the getter checks again on every read.
                _Size1Path = value;
            }
        }
        public string Size2Path
        {
            get
            {
                // Same rule as Size1Path: prefix a bare path, leave a prefixed path alone, and map
                // null to an empty string.
                if (_Size2Path?.Contains(AppSettings.ImageUrl.Replace("/{0}","")) == false)
                {
                    return String.Format(AppSettings.ImageUrl, _Size2Path);
                }
                else
                {
                    return _Size2Path ?? string.Empty;
                }
            }
            set
            {
                _Size2Path = value;
            }
        }
        public string Size3Path
        {
            get
            {
                // Same rule as Size1Path.
                if (_Size3Path?.Contains(AppSettings.ImageUrl.Replace("/{0}", "")) == false)
                {
                    return String.Format(AppSettings.ImageUrl, _Size3Path);
                }
                else
                {
                    return _Size3Path ?? string.Empty;
                }
            }
            set
            {
                _Size3Path = value;
            }
        }
        public string Size4Path
        {
            get
            {
                // Same rule as Size1Path.
                if (_Size4Path?.Contains(AppSettings.ImageUrl.Replace("/{0}", "")) == false)
                {
                    return String.Format(AppSettings.ImageUrl, _Size4Path);
                }
                else
                {
                    return _Size4Path ?? string.Empty;
                }
            }
            set
            {
                _Size4Path = value;
            }
        }
        public string Size5Path
        {
            get
            {
                // Same rule as Size1Path.
                if (_Size5Path?.Contains(AppSettings.ImageUrl.Replace("/{0}", "")) == false)
                {
                    return String.Format(AppSettings.ImageUrl, _Size5Path);
                }
                else
                {
                    return _Size5Path ?? string.Empty;
                }
            }
            set
            {
                _Size5Path = value;
            }
        }
    }

    public class NewsAdapterProperties
    {
        /// <summary>
        /// Defaults to true, so a list offers load-more unless a caller turns it off.
        /// </summary>
        public bool WithLoadMore { get; set; } = true;
        public NewsListTemplate NewsListTemplate { get; set; }
        public string PrintEditionCoverUrl { get; set; }
    }

    public class PrintEditionNewsModel
    {
        public int Id { get; set; }
        /// <summary>
        /// NewId is a string, while Id and PrintEditionId are ints.
        /// </summary>
        public string NewId { get; set; }
        public int PrintEditionId { get; set; }
        public string Page { get; set; }
    }
}
