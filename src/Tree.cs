/*
 * Keeps a binary search tree of IComparable values whose nodes carry left and right subtree
 * heights, and draws it with animation into a PictureBox owned by Form1. New values go through the
 * root node's own Insert, deletions are spliced out here, and buttomUpCalculationOfHeight walks
 * parent links to refresh the height fields and the ButtomUpChild path. After a change, the
 * red-circle walks go from a node toward the root, stop at the first node whose right-minus-left
 * difference exceeds one, store it in rotationNode and show the matching rotation button on the
 * form; the rotation methods then relink that node. modtagGUI has to run before inserting or
 * painting, since it supplies the box, the form and the bitmap. gTree is shared: PaintTree points
 * it at the bitmap, while the overlay methods point it straight at the control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;

namespace Tree
{
    public class Tree
    {
        /// <summary>
        /// Box that receives the bitmap and whose width places the root; null until modtagGUI runs.
        /// </summary>
        PictureBox theBox = null;
        /// <summary>
        /// Form whose rotation buttons the solve methods make visible.
        /// </summary>
        Form1 myForm = null;

        /// <summary>
        /// Current drawing surface, swapped between the bitmap (PaintTree) and the control itself
        /// (the ring and overlay methods); each swap disposes the previous Graphics first.
        /// </summary>
        Graphics gTree;

        Pen arrowPen;
        Pen circlePen = new Pen(Color.Black, 2);
        Font drawFont = new Font("Arial", 14);
        SolidBrush drawBrush = new SolidBrush(Color.Black);
        StringFormat drawFormat = new StringFormat();               //(Vegger tekst)

        /// <summary>
        /// Off-screen frame buffer sized to the box when modtagGUI runs; nothing here resizes it
        /// later, so drawing past that size falls outside it.
        /// </summary>
        Bitmap bmp;

        /// <summary>
        /// Start of the walk back up after an insert; InsertNode sets it for a new root, and
        /// TraversBackUp and drawRedCircleBackUp read it.
        /// </summary>
        public TreeNode LastAddetNode = null;

        public TreeNode root;
        /// <summary>
        /// Set by drawCircle whenever a node is still away from its target position; PaintTree
        /// keeps redrawing frames until a full pass leaves it false.
        /// </summary>
        bool skalTegnesEndnuEngang = false;
        /// <summary>
        /// Milliseconds slept between animation frames; at 0 drawCircle snaps every node straight
        /// to its target instead of stepping one pixel at a time.
        /// </summary>
        public int tempoAnimation = 0;  //300 er et godt tempo

        /// <summary>
        /// Set to the node found unbalanced by solveProblemBackUp or
        /// solveProblemBackUpAfterDeletion; the rotation methods expect such a node as their tn.
        /// </summary>
        public TreeNode rotationNode = null;

        /// <summary>
        /// Wires the tree to its form and box and builds the pens and bitmap; must come before
        /// InsertNode, painting or any overlay, all of which use theBox or gTree.
        /// </summary>
        public void modtagGUI(PictureBox f, Form1 fo)
        {
            theBox = f;
            myForm = fo;

            drawFormat.FormatFlags = StringFormatFlags.DirectionVertical;
            arrowPen = new Pen(Color.Black, 2);
            // Arrow head on the line end, so each edge drawn by drawArrow points from parent to
            // child.
            arrowPen.CustomEndCap = new AdjustableArrowCap(4, 10, false);

            bmp = new Bitmap(theBox.Width, theBox.Height);            
            gTree = Graphics.FromImage(bmp);
        }
        public Tree()
        {
            root = null;
        }
        /// <summary>
        /// Recomputes the height fields after a delete by walking from every leaf to the root;
        /// expects a non-empty tree, because recursiceFindLeaf reads root's children straight away.
        /// </summary>
        public void calculateUpFromAllLeavsAfterDelete()
        {
            recursiceFindLeaf(root);
        }

        /// <summary>
        /// Pre-order descent, left subtree before right. A missing side on a one-child node is set
        /// to -1 on the way down; at each leaf both sides become -1, heights are rewalked from that
        /// leaf to the root, and the path is checked for imbalance and drawn. Because every leaf
        /// triggers its own walk, ancestors are refreshed several times and later walks build on
        /// values earlier ones left; a later leaf whose path holds an imbalance can also replace
        /// rotationNode.
        /// </summary>
        public void recursiceFindLeaf(TreeNode tn)
        {
            if (tn.LeftNode != null)
            {
                if (tn.RightNode == null)
                {
                    tn.levelButtomUpRight = -1;
                }
                recursiceFindLeaf(tn.LeftNode);
            }
            if(tn.RightNode != null)
            {
                if(tn.LeftNode == null)
                {
                    tn.levelButtomUpLeft = -1;
                }
                recursiceFindLeaf(tn.RightNode);
            }
            if(tn.LeftNode == null && tn.RightNode == null)
            {
                tn.levelButtomUpLeft = -1;
                tn.levelButtomUpRight = -1;                
                buttomUpCalculationOfHeight(tn);
                drawRedCircleBackUpAfterDeletion(tn);
            }
        }

        /// <summary>
        /// Searches for tal and unlinks the match; returns the removed node, or null when no node
        /// compares equal, in which case the tree is unchanged. Height fields are not touched here;
        /// calculateUpFromAllLeavsAfterDelete recomputes them.
        /// </summary>
        public TreeNode delete(IComparable tal)
        {
            TreeNode foundNode = findNodeToDelete(tal);
            if(foundNode != null)
            {
                startDeleteNode(foundNode);
            }
            return foundNode;
        }
        /// <summary>
        /// Unlinks tn in one of three cases: no children, exactly one child, or two. Both the
        /// left-only and two-children cases fill the gap with the in-order predecessor, the
        /// rightmost node of tn's left subtree, so smaller-left, larger-right ordering holds; the
        /// right-only case lifts the right child directly. Assigning null to tn at the end only
        /// clears the parameter, so the removed node keeps its own child and parent links.
        /// </summary>
        public void startDeleteNode(TreeNode tn)
        {
            // Leaf: clear the parent's pointer to it, or empty the tree when it is the root.
            if(tn.LeftNode == null && tn.RightNode == null)
            {                
                if (tn == root)
                {
                    root = null;
                }
                else if(tn.Parrent.LeftNode == tn)
                {
                    tn.Parrent.LeftNode = null;
                }
                else if (tn.Parrent.RightNode == tn)
                {
                    tn.Parrent.RightNode = null;
                }
                tn = null;
            }
            else if(tn.LeftNode == null && tn.RightNode != null || tn.LeftNode != null && tn.RightNode == null)
            {
                // Exactly one child. The right-only branch runs first and leaves tn.LeftNode null,
                // so the left-only test that follows cannot also match.
                TreeNode tempP;
                TreeNode tempC;
                // Right child only: the right child takes tn's place under tn's parent, or becomes
                // the root with no parent.
                if (tn.LeftNode == null && tn.RightNode != null)
                {
                    if(tn == root)
                    {
                        tempP = null;
                        tempC = tn.RightNode;
                        root = tempC;
                        tempC.Parrent = tempP;
                    }
                    else if(tn.Parrent.LeftNode == tn)
                    {
                        tempP = tn.Parrent;
                        tempC = tn.RightNode;
                        tempP.LeftNode = tempC;
                        tempC.Parrent = tempP;
                    }
                    else if(tn.Parrent.RightNode == tn)
                    {
                        tempP = tn.Parrent;
                        tempC = tn.RightNode;
                        tempP.RightNode = tempC;
                        tempC.Parrent = tempP;
                        tempC = null;
                    }
                }
                // Left child only: rather than lifting the left child, the predecessor is moved
                // into tn's place, as in the two-children case but with no right subtree to carry
                // over.
                if(tn.LeftNode != null && tn.RightNode == null)
                {
                    if(tn == root)
                    {
                        // Walk right from the left child to the predecessor. Example: root 50 with
                        // left 30, 30's right 40, 40's left 35: iterator ends at 40, 35 takes 40's
                        // place as 30's right child, 30 becomes 40's left child, and 40 becomes
                        // the root.
                        TreeNode iterator = tn.LeftNode;
                        if (iterator.RightNode != null)
                        {
                            while(iterator.RightNode != null)
                            {
                                iterator = iterator.RightNode;
                            }
                            // The predecessor has no right child by construction but may have a
                            // left one; that subtree moves up into the predecessor's old slot
                            // before the predecessor itself is relinked.
                            if (iterator.LeftNode != null)
                            {
                                iterator.Parrent.RightNode = iterator.LeftNode;
                                iterator.LeftNode.Parrent = iterator.Parrent;
                                iterator.LeftNode = tn.LeftNode;
                                tn.LeftNode.Parrent = iterator;
                                iterator.Parrent = null;
                                root = iterator;
                            }
                            else
                            {
                                iterator.Parrent.RightNode = null;
                                iterator.LeftNode = tn.LeftNode;
                                tn.LeftNode.Parrent = iterator;
                                iterator.Parrent = null;
                                root = iterator;
                            }
                        }
                        else
                        {
                            // The left child has no right child, so it is itself the predecessor
                            // and moves up with its own left subtree unchanged.
                            iterator.Parrent = null;
                            root = iterator;
                        }
                        tn = null;
                    }
                    else if(tn.Parrent.LeftNode == tn)
                    {
                        // Same moves as the root case, but the predecessor is hung on the parent's
                        // left pointer instead of becoming root.
                        TreeNode iterator = tn.LeftNode;
                        if (iterator.RightNode != null)
                        {
                            while(iterator.RightNode != null)
                            {
                                iterator = iterator.RightNode;
                            }
                            if (iterator.LeftNode != null)
                            {
                                iterator.Parrent.RightNode = iterator.LeftNode;
                                iterator.LeftNode.Parrent = iterator.Parrent;
                                iterator.LeftNode = tn.LeftNode;
                                tn.LeftNode.Parrent = iterator;
                                iterator.Parrent = tn.Parrent;
                                tn.Parrent.LeftNode = iterator;
                            }
                            else
                            {
                                iterator.Parrent.RightNode = null;
                                iterator.LeftNode = tn.LeftNode;
                                tn.LeftNode.Parrent = iterator;
                                iterator.Parrent = tn.Parrent;
                                tn.Parrent.LeftNode = iterator;
                            }
                        }
                        else
                        {
                            iterator.Parrent = tn.Parrent;
                            tn.Parrent.LeftNode = iterator;
                        }
                        tn = null;
                    }
                    else if(tn.Parrent.RightNode == tn)
                    {
                        // Same again for tn as a right child: the predecessor goes on the parent's
                        // right pointer.
                        TreeNode iterator = tn.LeftNode;
                        if (iterator.RightNode != null)
                        {
                            while(iterator.RightNode != null)
                            {
                                iterator = iterator.RightNode;
                            }
                            if (iterator.LeftNode != null)
                            {
                                iterator.Parrent.RightNode = iterator.LeftNode;
                                iterator.LeftNode.Parrent = iterator.Parrent;
                                iterator.LeftNode = tn.LeftNode;
                                tn.LeftNode.Parrent = iterator;
                                iterator.Parrent = tn.Parrent;
                                tn.Parrent.RightNode = iterator;
                            }
                            else
                            {
                                iterator.Parrent.RightNode = null;
                                iterator.LeftNode = tn.LeftNode;
                                tn.LeftNode.Parrent = iterator;
                                iterator.Parrent = tn.Parrent;
                                tn.Parrent.RightNode = iterator;
                            }
                        }
                        else
                        {
                            iterator.Parrent = tn.Parrent;
                            tn.Parrent.RightNode = iterator;
                        }
                        tn = null;
                    }
                }
            }
            else if(tn.LeftNode != null && tn.RightNode != null)
            {
                // Two children, tn is root: the predecessor takes both of tn's subtrees and
                // becomes the root. Example: root 50 with left 30 (right 40) and right 70: 40 is
                // cut from 30, then gets 30 on its left and 70 on its right.
                if (tn == root)
                {
                    TreeNode iterator = tn.LeftNode;
                    if (iterator.RightNode != null)
                    {
                        while (iterator.RightNode != null)
                        {
                            iterator = iterator.RightNode;
                        }
                        if (iterator.LeftNode != null)
                        {
                            iterator.Parrent.RightNode = iterator.LeftNode;
                            iterator.LeftNode.Parrent = iterator.Parrent;
                            iterator.LeftNode = tn.LeftNode;
                            iterator.RightNode = tn.RightNode;
                            tn.RightNode.Parrent = iterator;
                            tn.LeftNode.Parrent = iterator;
                            iterator.Parrent = null;
                            root = iterator;
                        }
                        else
                        {
                            iterator.Parrent.RightNode = null;
                            iterator.LeftNode = tn.LeftNode;
                            iterator.RightNode = tn.RightNode;
                            tn.RightNode.Parrent = iterator;
                            tn.LeftNode.Parrent = iterator;
                            iterator.Parrent = null;
                            root = iterator;
                        }
                    }
                    else
                    {
                        // The left child has no right subtree: it replaces tn, keeps its own left
                        // subtree and adopts tn's right subtree.
                        iterator.Parrent = null;
                        root = iterator;
                        iterator.RightNode = tn.RightNode;
                        tn.RightNode.Parrent = iterator;
                    }
                    tn = null;
                }
                else if (tn.Parrent.LeftNode == tn)
                {
                    // tn is a left child: same predecessor swap, with the result placed on the
                    // parent's left pointer.
                    TreeNode iterator = tn.LeftNode;
                    if (iterator.RightNode != null)
                    {
                        while(iterator.RightNode != null)
                        {
                            iterator = iterator.RightNode;
                        }
                        if(iterator.LeftNode != null)
                        {
                            iterator.Parrent.RightNode = iterator.LeftNode;
                            iterator.LeftNode.Parrent = iterator.Parrent;
                            iterator.LeftNode = tn.LeftNode;
                            iterator.RightNode = tn.RightNode;
                            tn.RightNode.Parrent = iterator;
                            tn.LeftNode.Parrent = iterator;
                            iterator.Parrent = tn.Parrent;
                            tn.Parrent.LeftNode = iterator;
                        }
                        else
                        {
                            iterator.Parrent.RightNode = null;
                            iterator.LeftNode = tn.LeftNode;
                            iterator.RightNode = tn.RightNode;
                            tn.RightNode.Parrent = iterator;
                            tn.LeftNode.Parrent = iterator;
                            iterator.Parrent = tn.Parrent;
                            tn.Parrent.LeftNode = iterator;
                        }
                    }
                    else
                    {
                        iterator.Parrent = tn.Parrent;
                        tn.Parrent.LeftNode = iterator;
                        iterator.RightNode = tn.RightNode;
                        tn.RightNode.Parrent = iterator;
                    }
                    tn = null;
                }
                else if(tn.Parrent.RightNode == tn)
                {
                    // tn is a right child: same predecessor swap, placed on the parent's right
                    // pointer.
                    TreeNode iterator = tn.LeftNode;
                    if (iterator.RightNode != null)
                    {
                        while(iterator.RightNode != null)
                        {
                            iterator = iterator.RightNode;
                        }
                        if(iterator.LeftNode != null)
                        {
                            iterator.Parrent.RightNode = iterator.LeftNode;
                            iterator.LeftNode.Parrent = iterator.Parrent;
                            iterator.LeftNode = tn.LeftNode;
                            iterator.RightNode = tn.RightNode;
                            tn.RightNode.Parrent = iterator;
                            tn.LeftNode.Parrent = iterator;
                            iterator.Parrent = tn.Parrent;
                            tn.Parrent.RightNode = iterator;
                        }
                        else
                        {
                            iterator.Parrent.RightNode = null;
                            iterator.LeftNode = tn.LeftNode;
                            iterator.RightNode = tn.RightNode;
                            tn.RightNode.Parrent = iterator;
                            tn.LeftNode.Parrent = iterator;
                            iterator.Parrent = tn.Parrent;
                            tn.Parrent.RightNode = iterator;
                        }
                    }
                    else
                    {
                        iterator.Parrent = tn.Parrent;
                        iterator.RightNode = tn.RightNode;
                        tn.RightNode.Parrent = iterator;
                        tn.Parrent.RightNode = iterator;
                    }
                    tn = null;
                }                
            }
        }

        /// <summary>
        /// Binary search from the root: a node whose Data compares greater than tal sends the
        /// search left, smaller sends it right. Returns the first equal node met, or null when the
        /// path runs off the tree, including when the tree is empty.
        /// </summary>
        public TreeNode findNodeToDelete(IComparable tal)
        {
            bool found = false;
            TreeNode iterator = root;
            while (!found && iterator != null)
            {
                if(iterator.Data.CompareTo(tal) == 0)
                {
                    found = true;
                }
                else if(iterator.Data.CompareTo(tal) > 0)
                {
                    iterator = iterator.LeftNode;
                }
                else if(iterator.Data.CompareTo(tal) < 0)
                {
                    iterator = iterator.RightNode;
                }
            }
            return iterator;
        }

        /// <summary>
        /// Only an empty tree is handled here; any later value is passed to root.Insert together
        /// with the box.
        /// </summary>
        public void InsertNode(IComparable insertValue)
        {
            if (root == null)
            {
                TreeNode tn = new TreeNode(insertValue, theBox);
                // -1 marks an empty side, so in buttomUpCalculationOfHeight a lone node has height
                // 0 and a leaf's parent gets side height 0.
                tn.levelButtomUpRight = -1;
                tn.levelButtomUpLeft = -1;
                        
                root = tn;

                // The root's on-screen spot: horizontally centred, 40 pixels down, the same spot
                // TopDownXandYpositionHelper gives it.
                root.level = 0;
                root.posX = theBox.Width / 2;
                root.posY = 40;
                LastAddetNode = tn;
                tn.GivMeMyTree(this);
            }
            else
            {
                root.Insert(insertValue, theBox);
            }
        }

        /// <summary>
        /// Recomputes target positions for the whole tree; nodes then glide to them during the next
        /// PaintTree. Does nothing on an empty tree.
        /// </summary>
        public void TopDownXandYposition()
        {
            if (root != null)
            {
                root.posX = 600;
                root.posY = 20;
                TopDownXandYpositionHelper(root, 0, "root", root.posX, root.posY);
            }
        }
        /// <summary>
        /// LeftOrRight selects the branch: "root" pins the node at the box's top centre for both
        /// current and target position, so the root never animates; "left" and "right" set only
        /// targets, offset from the parent's target x and 70 pixels below its target y. The offset
        /// (int)(50 / (level * level / 6)) works out to 300 / level squared, truncated: 300 at
        /// level 1, 75 at level 2, 33 at level 3, 18 at level 4. Children are always passed level +
        /// 1, at least 1, so the division never sees zero.
        /// </summary>
        private void TopDownXandYpositionHelper(TreeNode node, int level, String LeftOrRight, int x, int y)
        {
            if (node != null)
            {
                if (LeftOrRight.Equals("root"))
                {
                    node.level = 0;
                    node.posX = theBox.Width / 2;
                    node.posY = 40;
                    node.posXanimateTo = theBox.Width / 2;
                    node.posYanimateTo = 40;
                    TopDownXandYpositionHelper(node.LeftNode, node.level + 1, "left", node.posXanimateTo, node.posYanimateTo);
                    TopDownXandYpositionHelper(node.RightNode, node.level + 1, "right", node.posXanimateTo, node.posYanimateTo);
                }
                if (LeftOrRight.Equals("left"))
                {
                    node.level = level;
                    double i = level;
                    int plus = (int)(50 / (i * (i / 6)));
                    node.posXanimateTo = x - plus;
                    node.posYanimateTo = y + 70;
                    TopDownXandYpositionHelper(node.LeftNode, level + 1, "left", node.posXanimateTo, node.posYanimateTo);
                    TopDownXandYpositionHelper(node.RightNode, level + 1, "right", node.posXanimateTo, node.posYanimateTo);                    
                }
                if (LeftOrRight.Equals("right"))
                {
                    node.level = level;
                    double i = level;
                    int plus = (int)(50 / (i * (i / 6)));
                    node.posXanimateTo = x + plus;
                    node.posYanimateTo = y + 70;
                    // Visiting right before left changes nothing, since each position depends only
                    // on the parent's target.
                    TopDownXandYpositionHelper(node.RightNode, level + 1, "right", node.posXanimateTo, node.posYanimateTo);
                    TopDownXandYpositionHelper(node.LeftNode, level + 1, "left", node.posXanimateTo, node.posYanimateTo);
                }
            }
        }


        /// <summary>
        /// Rebinds gTree to the bitmap, because the overlay methods leave it pointing at the
        /// control. The first PaintOneNode pass draws the tree and moves each node one step toward
        /// its target; while any node moved, the loop waits tempoAnimation milliseconds, clears and
        /// redraws. A node 75 pixels from its target thus takes about 75 frames; with
        /// tempoAnimation 0 every node snaps in the first pass, and one more pass ends the loop.
        /// </summary>
        public void PaintTree()
        {
            gTree.Dispose();
            gTree = Graphics.FromImage(bmp);
            gTree.Clear(Color.White);
            if (root != null)
            {
                PaintOneNode(root);
                while (skalTegnesEndnuEngang)
                {
                    skalTegnesEndnuEngang = false;
                    Thread.Sleep(tempoAnimation);
                    gTree.Clear(Color.White);
                    PaintOneNode(root);
                    // Each frame is pushed to the box inside the loop, since the method does not
                    // return until every node has reached its target.
                    theBox.Image = bmp;
                    theBox.Update();
                }
            }
            // Shows the final frame, or the cleared bitmap when the tree is empty.
            theBox.Image = bmp;
            theBox.Update();
        }

        /// <summary>
        /// Breadth-first walk from node, with the list used as a queue, so parents are drawn before
        /// their children. A node's arrows are drawn right after it steps but before its children
        /// step, so each arrow runs from the parent's new position to the child's position from the
        /// previous frame.
        /// </summary>
        public void PaintOneNode(TreeNode node)
        {
            List<TreeNode> ls = new List<TreeNode>();
            ls.Add(node);
            while (ls.Count > 0)
            {
                TreeNode f = ls[0];
                ls.RemoveAt(0);
                drawCircle(f);
                drawArrow(f);
                if (f.LeftNode != null)
                {
                    ls.Add(f.LeftNode);
                }
                if (f.RightNode != null)
                {
                    ls.Add(f.RightNode);
                }
            }
        }

        /// <summary>
        /// Draws the node's 30-by-30 circle with its top-left at posX, posY, the value inside, L
        /// and R side heights to either side, Res above and the parent's value below. Then moves
        /// the node at most one pixel per axis toward its animate-to target and raises
        /// skalTegnesEndnuEngang if it moved. Example: posX 100, target 103 gives 101 and a redraw;
        /// with tempoAnimation 0 it jumps straight to 103 but still flags one more pass.
        /// </summary>
        public void drawCircle(TreeNode n)
        {
            gTree.DrawEllipse(circlePen, n.posX, n.posY, 30, 30); //Left Top, width, height
            // The drawing font is replaced on every call, 12 point for the value and 8 point for
            // the labels, disposing the previous one each time.
            drawFont.Dispose();
            drawFont = new Font("Arial", 12);
            gTree.DrawString(n.Data.ToString(), drawFont, drawBrush, n.posX + 2, n.posY + 4);

            drawFont.Dispose();
            drawFont = new Font("Arial", 8);
            // Right height minus left, the same difference the red-circle walks test against plus
            // or minus one.
            int LevelResult = n.levelButtomUpRight - n.levelButtomUpLeft;
            gTree.DrawString("  L: " + (n.levelButtomUpLeft), drawFont, drawBrush, n.posX - 35, n.posY + 7);
            gTree.DrawString("  R: " + (n.levelButtomUpRight), drawFont, drawBrush, n.posX + 35, n.posY + 7);
            gTree.DrawString("  Res: " + (LevelResult), drawFont, drawBrush, n.posX - 20, n.posY - 20);            
            if (n.Parrent != null)
            {
                gTree.DrawString("  Par: " + n.Parrent.Data, drawFont, drawBrush, n.posX - 50, n.posY + 20);
            }

            int speed = 1;
            if (n.posXanimateTo > n.posX) //Flyt lidt til højre
            {
                skalTegnesEndnuEngang = true;
                // Clamped so the step never overshoots; once posX equals the target, neither
                // horizontal branch fires again.
                if (n.posXanimateTo > n.posX + speed)
                {
                    n.posX = n.posX + speed;
                }
                else
                {
                    n.posX = n.posXanimateTo;
                }
                if (tempoAnimation == 0)
                {
                    n.posX = n.posXanimateTo;
                }
            }
            if (n.posXanimateTo < n.posX) //Flyt lidt til venstre
            {
                skalTegnesEndnuEngang = true;
                if (n.posXanimateTo < n.posX - speed)
                {
                    n.posX = n.posX - speed;
                }
                else
                {
                    n.posX = n.posXanimateTo;
                }
                if (tempoAnimation == 0)
                {
                    n.posX = n.posXanimateTo;
                }
            }
            if (n.posYanimateTo > n.posY) //Flyt lidt ned
            {
                skalTegnesEndnuEngang = true;
                if (n.posYanimateTo > n.posY + speed)
                {
                    n.posY = n.posY + speed;
                }
                else
                {
                    n.posY = n.posYanimateTo;
                }
                if (tempoAnimation == 0)
                {
                    n.posY = n.posYanimateTo;
                }
            }
            if (n.posYanimateTo < n.posY) //Flyt lidt op
            {
                skalTegnesEndnuEngang = true;
                if (n.posYanimateTo < n.posY - speed)
                {
                    n.posY = n.posY - speed;
                }
                else
                {
                    n.posY = n.posYanimateTo;
                }
                if (tempoAnimation == 0)
                {
                    n.posY = n.posYanimateTo;
                }
            }
        }
        public void drawArrow(TreeNode n)
        {
            // One line per existing child, from the bottom centre of this circle to the top centre
            // of the child's; the arrow cap set in modtagGUI marks the child end.
            if (n.LeftNode != null)
            {
                gTree.DrawLine(arrowPen, n.posX + 15, n.posY + 30, n.LeftNode.posX + 15, n.LeftNode.posY); //half cursle plus height
            }
            if (n.RightNode != null)
            {
                gTree.DrawLine(arrowPen, n.posX + 15, n.posY + 30, n.RightNode.posX + 15, n.RightNode.posY); //half cursle plus height
            }
        }

        /// <summary>
        /// Step after an insert: refresh heights from LastAddetNode to the root first, so
        /// PaintTree's labels show the new values, then paint, then overlay the red walk. The
        /// overlay is drawn on the control, not into bmp, so PaintTree's next frame replaces it.
        /// </summary>
        public void TraversBackUp()
        {
            gTree.Dispose();
            gTree = theBox.CreateGraphics();

            buttomUpCalculationOfHeight(LastAddetNode);
            PaintTree();
            drawRedCircleBackUp();
        }

        /// <summary>
        /// Screen-only highlight: a 36-by-36 green ring starting 3 pixels up and left, framing the
        /// 30-pixel node circle with a 3-pixel gap, and forklaring in red to the left. It leaves
        /// gTree bound to the control, and drawRedCircleBackUpAfterDeletion draws its text right
        /// after on that binding. A null tn only rebinds gTree.
        /// </summary>
        public void drawOneGreenCircle(TreeNode tn, String forklaring)
        {
            gTree.Dispose();
            gTree = theBox.CreateGraphics();

            Pen ringPen = new Pen(Color.Green, 5);
            if (tn != null)
            {
                gTree.DrawEllipse(ringPen, tn.posX - 3, tn.posY - 3, 36, 36); //Left Top, width, height
                Font textFont = new Font("Arial", 12);
                SolidBrush redText = new SolidBrush(Color.Red);
                gTree.DrawString(forklaring, textFont, redText, tn.posX - 170, tn.posY);
                textFont.Dispose();
                redText.Dispose();

            }
            ringPen.Dispose();
        }

        /// <summary>
        /// Same ring in red, with forklaring placed above and to the left of the node.
        /// </summary>
        public void drawOneRedCircle(TreeNode tn, String forklaring)
        {
            gTree.Dispose();
            gTree = theBox.CreateGraphics();

            Pen ringPen = new Pen(Color.Red, 5);
            if (tn != null)
            {
                gTree.DrawEllipse(ringPen, tn.posX - 3, tn.posY - 3, 36, 36); //Left Top, width, height
                Font textFont = new Font("Arial", 12);
                SolidBrush redText = new SolidBrush(Color.Red);
                gTree.DrawString(forklaring, textFont, redText, tn.posX - 110, tn.posY - 35);
                textFont.Dispose();
                redText.Dispose();

            }
            ringPen.Dispose();

        }

        /// <summary>
        /// Walks from nodeInd to the root, ringing each node in red, and stops at the first node
        /// whose right-minus-left height exceeds one either way; that lowest unbalanced node goes
        /// to solveProblemBackUpAfterDeletion. Its text reads like "(2) - (0) = 2 From: Right:60
        /// (Right single rotation)" for right height 2, left 0 and ButtomUpChild 60 on the right.
        /// </summary>
        public void drawRedCircleBackUpAfterDeletion(TreeNode nodeInd)
        {
            gTree.Dispose();
            gTree = theBox.CreateGraphics();
            for (TreeNode iterator = nodeInd; iterator != null; iterator = iterator.Parrent)
            {
                    Pen ringPen = new Pen(Color.Red, 5);
                    gTree.DrawEllipse(ringPen, iterator.posX - 3, iterator.posY - 3, 36, 36); //Left Top, width, height
                    ringPen.Dispose();
                    Font textFont = new Font("Arial", 12);
                    SolidBrush redText = new SolidBrush(Color.Red);
                    string displayFrom = "null";
                    // From names the child through which the latest height walk reached this node,
                    // or stays "null" when none is recorded or it matches neither child.
                    if (iterator.ButtomUpChild != null && iterator.ButtomUpChild == iterator.LeftNode)
                        displayFrom = "Left:" + iterator.ButtomUpChild.Data.ToString();
                    if (iterator.ButtomUpChild != null && iterator.ButtomUpChild == iterator.RightNode)
                        displayFrom = "Right:" + iterator.ButtomUpChild.Data.ToString();
                    int subResult = (iterator.levelButtomUpRight - iterator.levelButtomUpLeft);
                    if(subResult > 1 || subResult < -1)
                    {
                        // The tree is repainted into the bitmap before reporting; the green ring
                        // drawn by the solve step rebinds gTree to the control, so the text below
                        // lands on screen.
                        PaintTree();
                        String rotDescription = solveProblemBackUpAfterDeletion(iterator);
                        gTree.DrawString("(" + iterator.levelButtomUpRight + ") - (" + iterator.levelButtomUpLeft + ") = " + subResult
                            + " From: " + displayFrom + " " + rotDescription, textFont, redText, iterator.posX - 110, iterator.posY - 35);
                        textFont.Dispose();
                        redText.Dispose();
                    break;
                    }
                    textFont.Dispose();
                    redText.Dispose();
            }
        }

        /// <summary>
        /// Picks the rotation from stored heights alone, without the ButtomUpChild path. Left-heavy
        /// with the left child's left side at least as tall as its right gives left single;
        /// left-heavy with the left child leaning right gives left double; the right side mirrors
        /// this, so a child with equal sides gets a single rotation. The chosen case shows its form
        /// button, stores tn in rotationNode and rings tn for a single rotation or the child for a
        /// double one, where the double rotations do their inner step.
        /// </summary>
        String solveProblemBackUpAfterDeletion(TreeNode tn)
        {
            String rotationDescription = "";
            // The four tests already exclude one another, so at most one matches; with no match an
            // empty description comes back.
            bool wasProblem = false;
            //LeftSingleRotation
            if (tn.levelButtomUpLeft > tn.levelButtomUpRight)
            {
                if (tn.LeftNode.levelButtomUpLeft >= tn.LeftNode.levelButtomUpRight)
                {
                    if (!wasProblem)
                    {
                        wasProblem = true;
                        rotationDescription = "(Left single rotation)";
                        myForm.LeftSingleVisible(true);
                        rotationNode = tn;
                        drawOneGreenCircle(tn, "");
                    }
                }
            }
            //RightSingleRotation
            if (tn.levelButtomUpRight > tn.levelButtomUpLeft)
            {
                if (tn.RightNode.levelButtomUpRight >= tn.RightNode.levelButtomUpLeft)
                {
                    if (!wasProblem)
                    {
                        wasProblem = true;
                        rotationDescription = "(Right single rotation)";
                        myForm.RightSingleVisible(true);
                        rotationNode = tn;
                        drawOneGreenCircle(tn, "");
                    }
                }
            }
            //LeftDoubleRotation
            if (tn.levelButtomUpLeft > tn.levelButtomUpRight)
            {
                if (tn.LeftNode.levelButtomUpLeft < tn.LeftNode.levelButtomUpRight)
                {
                    if (!wasProblem)
                    {
                        wasProblem = true;
                        rotationDescription = "(Left double rotation)";
                        myForm.LeftDoubleVisible(true);
                        rotationNode = tn;
                        drawOneGreenCircle(tn.LeftNode, "");
                    }
                }
            }
            //RightDoubleRotation
            if (tn.levelButtomUpRight > tn.levelButtomUpLeft)
            {
                if (tn.RightNode.levelButtomUpRight < tn.RightNode.levelButtomUpLeft)
                {
                    if (!wasProblem)
                    {
                        wasProblem = true;
                        rotationDescription = "(Right double rotation)";
                        myForm.RightDoubleVisible(true);
                        rotationNode = tn;
                        drawOneGreenCircle(tn.RightNode, "");
                    }
                }
            }

            return rotationDescription;
        }

        /// <summary>
        /// Insert-side version of the walk above, starting from LastAddetNode and using
        /// solveProblemBackUp; it does not repaint first, and TraversBackUp paints right before
        /// calling it.
        /// </summary>
        public void drawRedCircleBackUp()
        {
            gTree.Dispose();
            gTree = theBox.CreateGraphics();

            for (TreeNode iterator = LastAddetNode; iterator != null; iterator = iterator.Parrent)
            {
                Pen ringPen = new Pen(Color.Red, 5);
                gTree.DrawEllipse(ringPen, iterator.posX - 3, iterator.posY - 3, 36, 36); //Left Top, width, height
                ringPen.Dispose();
                Font textFont = new Font("Arial", 12);
                SolidBrush redText = new SolidBrush(Color.Red);
                String displayFrom = "null";
                if(iterator.ButtomUpChild != null && iterator.ButtomUpChild == iterator.LeftNode)
                    displayFrom = "Left:" + iterator.ButtomUpChild.Data.ToString();
                if (iterator.ButtomUpChild != null && iterator.ButtomUpChild == iterator.RightNode)
                    displayFrom = "Right:" + iterator.ButtomUpChild.Data.ToString();
                int subResult = (iterator.levelButtomUpRight - iterator.levelButtomUpLeft);
                if (subResult > 1 || subResult < -1)
                {                    
                    String rotDescription = solveProblemBackUp(iterator);
                    gTree.DrawString("(" + iterator.levelButtomUpRight 
                        + ") - (" + iterator.levelButtomUpLeft + ") = " + subResult
                        + " From: " + displayFrom + " " + rotDescription, 
                        textFont, redText, iterator.posX - 110, iterator.posY - 35);
                    System.Console.WriteLine("Rotation Krævet Fra node "+rotationNode.Data);
                    textFont.Dispose();
                    redText.Dispose();
                    break;
                }
                textFont.Dispose();
                redText.Dispose();
            }
        }


        /// <summary>
        /// Picks the rotation from the path the last height walk took, read through ButtomUpChild:
        /// left then left gives left single, right then right gives right single, left then right
        /// gives left double, right then left gives right double. Example: 10 with right child 20
        /// and 20 with right child 30, walked up from 30, leaves 10 with right height 1 and left
        /// -1, difference 2, and a path going right twice, so right single is chosen. Returns an
        /// empty string when no pattern matches.
        /// </summary>
        String solveProblemBackUp(TreeNode tn)
        {
            System.Console.WriteLine("Noden som kike fra er: " + tn.Data);
            String rotationDescription = "";
            bool wasProblem = false;
            //LeftSingleRotation
            if (tn.ButtomUpChild == tn.LeftNode)
            {
                if (tn.ButtomUpChild.ButtomUpChild == tn.LeftNode.LeftNode)
                {
                    if (!wasProblem)
                    {
                        wasProblem = true;
                        rotationDescription = "(Left single rotation)";
                        myForm.LeftSingleVisible(true);
                        rotationNode = tn;
                        drawOneGreenCircle(tn, "");
                        System.Console.WriteLine("LeftSingleRotation");
                    }
                }
            }
            //RightSingleRotation
            if (tn.ButtomUpChild == tn.RightNode)
            {
                if (tn.ButtomUpChild.ButtomUpChild == tn.RightNode.RightNode)
                {
                    if (!wasProblem)
                    {
                        wasProblem = true;
                        rotationDescription = "(Right single rotation)";
                        myForm.RightSingleVisible(true);
                        rotationNode = tn;
                        drawOneGreenCircle(tn, "");
                        System.Console.WriteLine("RightSingleRotation");
                    }
                }
            }
            //LeftDoubleRotation
            if (tn.ButtomUpChild == tn.LeftNode)
            {
                if (tn.ButtomUpChild.ButtomUpChild == tn.LeftNode.RightNode)
                {
                    if (!wasProblem)
                    {
                        wasProblem = true;
                        rotationDescription = "(Left double rotation)";
                        myForm.LeftDoubleVisible(true);
                        rotationNode = tn;
                        drawOneGreenCircle(tn.LeftNode, "");
                        System.Console.WriteLine("LeftDoubleRotation");
                    }
                }
            }
            //RightDoubleRotation
            if (tn.ButtomUpChild == tn.RightNode)
            {
                if (tn.ButtomUpChild.ButtomUpChild == tn.RightNode.LeftNode)
                {
                    if (!wasProblem)
                    {
                        wasProblem = true;
                        rotationDescription = "(Right double rotation)";
                        myForm.RightDoubleVisible(true);
                        rotationNode = tn;
                        drawOneGreenCircle(tn.RightNode, "");
                        System.Console.WriteLine("RightDoubleRotation");
                    }
                }
            }
            return rotationDescription;
        }


        //Rotationer back up
        public void LeftSingleRotationBackUp(TreeNode tn)
        {
            // Rotates tn's left child up into tn's place: the child becomes the subtree root, tn
            // becomes its right child, and the child's old right subtree becomes tn's left. Which
            // side of the parent tn hung on is read before any link changes, because tn.Parrent is
            // overwritten below. Needs tn.LeftNode non-null. Example: 30 with left 20 and 20 with
            // left 10 becomes 20 with left 10 and right 30, both sides height 0.
            String leftOrRight = "";
            TreeNode par = tn.Parrent;
            if (par != null)
            {
                if (par.LeftNode == tn) leftOrRight = "left";
                if (par.RightNode == tn) leftOrRight = "right";
            }
            TreeNode to = tn;
            TreeNode from = to.LeftNode;
            TreeNode fromRight = from.RightNode;
            TreeNode toRight = to.RightNode;
            TreeNode fromLeft = from.LeftNode;
            to.LeftNode = fromRight;
            if(fromRight != null)
            {
                fromRight.Parrent = to;
            }
            from.RightNode = to;
            to.Parrent = from;
            if (tn == root)
            {
                root = from;
                root.Parrent = null;
            }
            else
            {
                if (leftOrRight.Equals("right"))
                {
                    par.RightNode = from;
                    from.Parrent = par;
                }
                if (leftOrRight.Equals("left"))
                {
                    par.LeftNode = from;
                    from.Parrent = par;
                }
            }
            // buttomUpCalculationOfHeight only writes a node's height into its parent, so tn's new
            // left side is fixed by the walk from fromRight, or reset to -1 when that is null. The
            // extra walks from the former grandchildren refresh both sides of the moved nodes, and
            // the last walk decides where ButtomUpChild points along the path to the root.
            buttomUpCalculationOfHeight(to);
            buttomUpCalculationOfHeight(from);
            if (fromRight != null)
                buttomUpCalculationOfHeight(fromRight);
            if (toRight != null)
                buttomUpCalculationOfHeight(toRight);
            if (fromLeft != null)
                buttomUpCalculationOfHeight(fromLeft);
        }

        /// <summary>
        /// Mirror of LeftSingleRotationBackUp: tn's right child rises, tn becomes its left child,
        /// and the child's old left subtree becomes tn's right. Needs tn.RightNode non-null.
        /// </summary>
        public void RightSingleRotationBackUp(TreeNode tn)
        {
            String leftOrRight = "";
            TreeNode par = tn.Parrent;
            if (par != null)
            {
                if (par.LeftNode == tn) leftOrRight = "left";
                if (par.RightNode == tn) leftOrRight = "right";
            }
            TreeNode to = tn;
            TreeNode from = to.RightNode;
            TreeNode fromLeft = from.LeftNode;
            TreeNode toLeft = to.LeftNode;
            TreeNode fromRight = from.RightNode;

            to.RightNode = fromLeft;
            if (fromLeft != null)
            {
                fromLeft.Parrent = to;
            }
            from.LeftNode = to;
            to.Parrent = from;
            if (tn == root)
            {
                root = from;
                root.Parrent = null;
            }
            else
            {
                if (leftOrRight.Equals("right"))
                {
                    par.RightNode = from;
                    from.Parrent = par;
                }
                if (leftOrRight.Equals("left"))
                {
                    par.LeftNode = from;
                    from.Parrent = par;
                }
            }
            // Same walk order as the left rotation: the walks from fromLeft and toLeft refresh
            // tn's two sides, and the walk from fromRight refreshes the new subtree root's right
            // side.
            buttomUpCalculationOfHeight(to);
            buttomUpCalculationOfHeight(from);
            if (fromLeft != null)
                buttomUpCalculationOfHeight(fromLeft);
            if (toLeft != null)
                buttomUpCalculationOfHeight(toLeft);
            if (fromRight != null)
                buttomUpCalculationOfHeight(fromRight);
        }

        /// <summary>
        /// Only the inner step of the double rotation happens here. tn.LeftNode's right child
        /// grandChild is lifted over its parent, so grandChild becomes tn's left child and the old
        /// left child becomes grandChild's left child. tn itself does not move. It is left in the
        /// left-left shape that LeftSingleRotationBackUp handles. Requires tn.LeftNode and
        /// tn.LeftNode.RightNode to be non-null.
        /// </summary>
        public void LeftDoubleRotationBackUP(TreeNode tn)
        {
            // Captured before relinking, because the links they come from are overwritten below.
            // Example: 30 with left 10 and 10's right 20 becomes 30 with left 20 and 20's left 10.
            TreeNode child = tn.LeftNode;
            TreeNode grandChild = child.RightNode;
            TreeNode childLeft = child.LeftNode;
            TreeNode grandChildLeft = grandChild.LeftNode;
            TreeNode grandChildRight = grandChild.RightNode;

            child.RightNode = grandChildLeft;
            if (grandChildLeft != null)
            {
                grandChildLeft.Parrent = child;
            }
            grandChild.LeftNode = child;
            child.Parrent = grandChild;
            tn.LeftNode = grandChild;
            grandChild.Parrent = tn;
            // Heights are rewalked from the moved nodes and the former grandchildren so both sides
            // of child and grandChild match their new children; tn's side is updated on the way
            // up.
            buttomUpCalculationOfHeight(child);
            buttomUpCalculationOfHeight(grandChild);
            if (childLeft != null)
                buttomUpCalculationOfHeight(childLeft);
            if (grandChildLeft != null)
                buttomUpCalculationOfHeight(grandChildLeft);
            if (grandChildRight != null)
                buttomUpCalculationOfHeight(grandChildRight);
        }

        /// <summary>
        /// Mirror of LeftDoubleRotationBackUP. tn.RightNode's left child grandChild is lifted,
        /// leaving tn in the right-right shape that RightSingleRotationBackUp handles. Requires
        /// tn.RightNode and tn.RightNode.LeftNode to be non-null.
        /// </summary>
        public void RightDoubleRotationBackUP(TreeNode tn)
        {
            // Example: 10 with right 30 and 30's left 20 becomes 10 with right 20 and 20's right
            // 30.
            TreeNode child = tn.RightNode;
            TreeNode grandChild = child.LeftNode;
            TreeNode childRight = child.RightNode;
            TreeNode grandChildRight = grandChild.RightNode;
            TreeNode grandChildLeft = grandChild.LeftNode;

            child.LeftNode = grandChildRight;
            if (grandChildRight != null)
            {
                grandChildRight.Parrent = child;
            }
            grandChild.RightNode = child;
            child.Parrent = grandChild;
            tn.RightNode = grandChild;
            grandChild.Parrent = tn;
            // Same rewalk as the left version, for child, grandChild and the subtrees that changed
            // parents.
            buttomUpCalculationOfHeight(child);
            buttomUpCalculationOfHeight(grandChild);
            if (childRight != null)
                buttomUpCalculationOfHeight(childRight);
            if (grandChildRight != null)
                buttomUpCalculationOfHeight(grandChildRight);
            if (grandChildLeft != null)
                buttomUpCalculationOfHeight(grandChildLeft);

        }

        /// <summary>
        /// Walks from tn up to the root. At each node a missing child resets that side to -1; the
        /// node's height is the larger side, and max + 1 is written into whichever side of the
        /// parent the node hangs on, with the parent's ButtomUpChild pointed at the node. A node's
        /// own side heights are taken as stored, so only sides on the walked path and sides with a
        /// missing child are recomputed. Example: leaf 30, right child of 20, right child of 10,
        /// neither with a left child: 20 gets right 0 and height 0, so 10 gets right 1.
        /// </summary>
        public void buttomUpCalculationOfHeight(TreeNode tn)
        {
            for (TreeNode iterator = tn; iterator != null; iterator = iterator.Parrent)
            {
                int max = -1;
                if (iterator.LeftNode == null)
                {
                    iterator.levelButtomUpLeft = -1;
                }
                if (iterator.RightNode == null)
                {
                    iterator.levelButtomUpRight = -1;
                }
                // On equal sides both tests pass and max takes the same value either way.
                if (iterator.levelButtomUpLeft >= iterator.levelButtomUpRight)
                {
                    max = iterator.levelButtomUpLeft;
                }
                if (iterator.levelButtomUpRight >= iterator.levelButtomUpLeft)
                {
                    max = iterator.levelButtomUpRight;
                }
                // The root has no parent, so the walk ends after resetting its empty sides.
                if (iterator.Parrent != null)
                {
                    if (iterator.Parrent.LeftNode == iterator)
                    {
                        iterator.Parrent.ButtomUpChild = iterator;
                        iterator.Parrent.levelButtomUpLeft = max + 1;
                        System.Console.WriteLine("iterator LeftNode: Parrent is: "
                            + iterator.Parrent.Data + " - " + iterator.Parrent.levelButtomUpLeft);
                    }
                    if (iterator.Parrent.RightNode == iterator)
                    {
                        iterator.Parrent.ButtomUpChild = iterator;
                        iterator.Parrent.levelButtomUpRight = max + 1;
                        System.Console.WriteLine("iterator RightNode: Parrent is: "
                            + iterator.Parrent.Data + " - " + iterator.Parrent.levelButtomUpRight);
                    }
                }
            }

        }


    }
}
