/*
 * Holds a category's id, description, selected marker, path and vertical; all but Id are strings.
 */
namespace RalraBex.Models.Models.User
{
    public class UserCategoryDto
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public string SelectedCategory { get; set; }
        public string Path { get; set; }
        public string Vertical { get; set; }
    }
}
