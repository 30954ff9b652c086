/*
 * Printed-edition records: the metadata of an edition, one page with its news and cover, and a
 * pair of path and page number in Structure.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using RalraBex.Models.Enums;
using RalraBex.Models.Models.News;

namespace RalraBex.Models.Models.PrintEdition
{
    public class PrintEditionModel
    {
        /// <summary>
        /// These DateTime properties are non-nullable, so a date that is never set stays
        /// DateTime.MinValue.
        /// </summary>
        public DateTime CreationDate { get; set; }
        public string Identifier { get; set; }
        public DateTime MigrationDate { get; set; }
        public int NodeId { get; set; }
        public DateTime LastModificationDate { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// Structure is a plain string here and is separate from the Structure class below.
        /// </summary>
        public string Structure { get; set; }
        public string Edition { get; set; }
    }

    public class PrintEditionPage
    {
        public int PageNumber { get; set; }
        public string CoverImageUrl { get; set; }
        public List<NewsModel> News { get; set; }
        /// <summary>
        /// Defaults to Page (0) when it is not set.
        /// </summary>
        public PrintEditionPageType PrintEditionPageType { get; set; }
    }

    public class Structure
    {
        public string Path { get; set; }
        public int Page { get; set; }
    }
}
