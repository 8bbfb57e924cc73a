using System;

namespace QuareTix.DB
{
    /// <summary>
    /// represents a adapted TreeNode
    /// </summary>
    public class TreeNodeAdapter
    {
        /// <summary>
        /// Node Label
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Category identifier for this node, compared against the values in CategoryTypes.
        /// </summary>
        public Guid Category { get; set; }

        public bool IsFavoriteNode { get; set; }

        /// <summary>
        /// Parent Node
        /// </summary>
        public TreeNodeAdapter Parent { get; set; }

        /// <summary>
        /// optional icon or picture
        /// </summary>
        public object Picture { get; set; }
    }
}
