/*
 * A flat record that pairs a node's id, description and enabled flag with asset ids held in a
 * single string.
 */
namespace RalraBex.Models.Models.Layoutinstance
{
    public class LayoutInstanceModel
    {
        public int NodeId { get; set; }
        public string NodeDescription { get; set; }
        public bool NodeIsEnabled { get; set; }
        public string Description { get; set; }
        public string AssetIds { get; set; }
    }
}
