using System;
using System.Windows.Forms;

namespace Tree
{
    /// <summary>
    /// One node of the tree: its value, its links, the heights of its two sides (edges, -1 for an
    /// empty side) and where it is drawn.
    /// </summary>
    public class TreeNode
    {
        public IComparable Data;

        public TreeNode LeftNode = null;
        public TreeNode RightNode = null;
        public TreeNode Parrent = null;
        /// <summary>
        /// The child that the last height walk came up through.
        /// </summary>
        public TreeNode ButtomUpChild = null;

        public int levelButtomUpLeft = -1;
        public int levelButtomUpRight = -1;

        public int level;
        public int posX;
        public int posY;
        public int posXanimateTo;
        public int posYanimateTo;

        Tree myTree = null;

        /// <summary>
        /// A new node starts where the root is drawn, at the top centre of the box, and moves
        /// down to its place when the tree is painted.
        /// </summary>
        public TreeNode(IComparable data, PictureBox box)
        {
            Data = data;
            posX = box.Width / 2;
            posY = 40;
        }

        public void GivMeMyTree(Tree t)
        {
            myTree = t;
        }

        /// <summary>
        /// Smaller values go left, the rest (duplicates too) go right. The new node becomes the
        /// tree's LastAddetNode, so TraversBackUp walks up from it.
        /// </summary>
        public void Insert(IComparable insertValue, PictureBox box)
        {
            if (insertValue.CompareTo(Data) < 0)
            {
                if (LeftNode == null)
                {
                    LeftNode = newChild(insertValue, box);
                }
                else
                {
                    LeftNode.Insert(insertValue, box);
                }
            }
            else
            {
                if (RightNode == null)
                {
                    RightNode = newChild(insertValue, box);
                }
                else
                {
                    RightNode.Insert(insertValue, box);
                }
            }
        }

        TreeNode newChild(IComparable insertValue, PictureBox box)
        {
            TreeNode tn = new TreeNode(insertValue, box);
            tn.Parrent = this;
            tn.GivMeMyTree(myTree);
            myTree.LastAddetNode = tn;
            return tn;
        }
    }
}
