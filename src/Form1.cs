/*
 * Runs a Windows Forms front end for an integer tree drawn in pictureBox1, with every handler
 * working on the shared intTree field. Start builds a tree from a fixed array. Insert, random
 * insert, reset and delete then change intTree and redraw it with TopDownXandYposition followed by
 * PaintTree, and TraversBackUp after inserts. The public *Visible methods swap the edit buttons
 * for one rotation button plus the tempo slider. Each double-rotation click reveals the matching
 * single-rotation button, and each single-rotation click restores the edit buttons. Only Start is
 * visible at first, so no other handler can run before intTree exists.
 */
using System;
using System.Windows.Forms;

namespace Tree
{
    public partial class Form1 : Form
    {
          



        /// <summary>
        /// Stays null until Start runs testTree. The reset button then replaces it with a fresh
        /// tree.
        /// </summary>
        public Tree intTree;

        



        public Form1()
        {
            InitializeComponent();
            
            

        }

        /// <summary>
        /// Passes pictureBox1 and this form to the new tree before the first insert, so the drawing
        /// calls inside PopulateTree already have both.
        /// </summary>
        public void testTree()
        {
            int[] iArray = new[] { 31, 21, 70, 7, 68, 85, 49, 75, 91};

            /*This is the bitmap for drawing circles etc..*/
            intTree = new Tree();
            intTree.modtagGUI(pictureBox1, this);
            

            // Populate the tree with already predefined values from the Integer Array
            PopulateTree(iArray, intTree, "intTree");
            
        }


        /// <summary>
        /// Each element is cast to IComparable, which boxes an int element. Each insert is laid
        /// out, painted and passed to TraversBackUp, and the same sequence runs once more after the
        /// loop. For example, the nine values in testTree give nine inserts and ten paints. The
        /// name argument is not read.
        /// </summary>
        private static void PopulateTree(Array array, Tree tree, string name)
		{
			foreach (IComparable item in array)
			{
				tree.InsertNode(item);

                
                tree.TopDownXandYposition();

                tree.PaintTree();


                tree.TraversBackUp();
			}
            // And the last one....
            tree.TopDownXandYposition();
            tree.PaintTree();
            tree.TraversBackUp();
        }

        private static void TraverseTree(Tree tree, string treeType)
        {

        }



        /// <summary>
        /// Start can run only once because it hides itself. It then reveals the edit controls,
        /// which all assume intTree is set.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            btnStart.Visible = false;
            testTree();
            btnNy.Visible = true;
            txtNy.Visible = true;
            btnRandom.Visible = true;
            btnDeleteTree.Visible = true;
            btnSlet.Visible = true;
         }

        private void button2_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// tjekInput turns true only when the parse succeeds. Text such as "abc", an empty box or a
        /// number beyond int range throws, clears the box and inserts nothing. "42" inserts 42 and
        /// redraws.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            bool tjekInput = false;

            int intTxtNy = 0;
            

            
            
            try
            {
                intTxtNy = Convert.ToInt32(txtNy.Text);
               
                tjekInput = true;

             }

             catch (Exception)
             {
              
               txtNy.Text = "";
             } 
            

            if (tjekInput)
            {
               intTree.InsertNode(intTxtNy);
               intTree.TopDownXandYposition();

                intTree.PaintTree();
               
               intTree.TraversBackUp();
            }
        }

        /// <summary>
        /// Next(0, 100) yields 0 to 99 inclusive. The value is also written into txtNy, so pressing
        /// Slet straight after deletes that same value.
        /// </summary>
        private void btnRandom_Click(object sender, EventArgs e)
        {
            Random rndValue = new Random();
            int randomValue = rndValue.Next(0, 100);
            txtNy.Text = randomValue.ToString();
            intTree.InsertNode(randomValue);
            intTree.TopDownXandYposition();
            intTree.PaintTree();
            intTree.TraversBackUp();

        }



        /// <summary>
        /// Discards the current tree and starts a new one holding a single value taken from the
        /// text box.
        /// </summary>
        private void btnDeleteTree_Click(object sender, EventArgs e)
         {
            int intTxtNy = 0;
            try
            {
                intTxtNy = Convert.ToInt32(txtNy.Text);
            }
            catch (Exception)
            {
                // Unparsable text falls back to 50, so a reset always produces a one-node tree.
                intTxtNy= 50;
            }
            
            
                intTree = new Tree();
                intTree.modtagGUI(pictureBox1, this);
                int[] iArray = {intTxtNy};

                // Populate the tree with the single value from the text box
                PopulateTree(iArray, intTree, "intTree");
                

        }
        
        /// <summary>
        /// Hides the same five edit controls that taendAlleKnapper shows, so no insert or delete
        /// can run while a rotation is waiting.
        /// </summary>
        private void slukAlleKnapper()
        {
            btnNy.Visible=false;
            btnRandom.Visible=false;
            btnDeleteTree.Visible=false;
            txtNy.Visible = false;
            btnSlet.Visible=false;
        }

        private void taendAlleKnapper()
        {
            btnNy.Visible=true;
            btnRandom.Visible=true;
            btnDeleteTree.Visible=true;
            txtNy.Visible = true;
            btnSlet.Visible=true;
        }


        /// <summary>
        /// Passing true shows the rotation button and tempo controls and hides the edit buttons.
        /// Passing false hides the rotation controls but does not bring the edit buttons back; only
        /// the single-rotation click handlers restore them.
        /// </summary>
        public void LeftDoubleVisible(bool b)
        {
            if(b == true)
            {
            btnLeftDoubleRotation.Visible = true;
            slukAlleKnapper();

                lblAnimationTempo.Visible = true;
                trackBar1.Visible = true;

                
            }

            else if(b == false)
            {
                btnLeftDoubleRotation.Visible = false;
                lblAnimationTempo.Visible = false;
                trackBar1.Visible = false;
            }
            
        }

        private void btnLeftDoubleRotation_Click(object sender, EventArgs e)
        {
            btnLeftDoubleRotation.Visible = false;

            // Both the rotation and the highlights use intTree.rotationNode. The node is circled
            // green and its left chain red, then btnLeftSingleRotation appears, and its click runs
            // LeftSingleRotationBackUp on that same node.
            intTree.LeftDoubleRotationBackUP(intTree.rotationNode);
            intTree.TopDownXandYposition();
            



            intTree.PaintTree();
            intTree.drawOneRedCircle(intTree.rotationNode, "Left single Rotation");
            intTree.drawOneGreenCircle(intTree.rotationNode, "");
            intTree.drawOneRedCircle(intTree.rotationNode.LeftNode, "");
            intTree.drawOneRedCircle(intTree.rotationNode.LeftNode.LeftNode, "");
            btnLeftSingleRotation.Visible=true;
        }

        public void LeftSingleVisible(bool b)
        {
            if (b == true)
            {
                btnLeftSingleRotation.Visible = true;
                slukAlleKnapper();

                lblAnimationTempo.Visible = true;
                trackBar1.Visible = true;

                
            }

            else if (b == false)
            {
                btnLeftSingleRotation.Visible = false;
                lblAnimationTempo.Visible = false;
                trackBar1.Visible = false;
            }

        }

        private void btnLeftSingleRotation_Click(object sender, EventArgs e)
        {
            

            btnLeftSingleRotation.Visible = false;

            // Closes the rotation sequence by re-enabling editing, resetting the tempo to 0 and
            // hiding the slider and its label.
            intTree.LeftSingleRotationBackUp(intTree.rotationNode);
            intTree.TopDownXandYposition();

            intTree.PaintTree();

            taendAlleKnapper();
            trackBarSetToZero();

            lblAnimationTempo.Visible = false;
            trackBar1.Visible = false;
        }

        public void RightDoubleVisible(bool b)
        {
            if (b == true)
            {
                btnRightDoubleRotation.Visible = true;
                slukAlleKnapper();

            
                
                lblAnimationTempo.Visible = true;
                trackBar1.Visible = true;
                
            }

            else if (b == false)
            {
                btnRightDoubleRotation.Visible = false;
                lblAnimationTempo.Visible = false;
                trackBar1.Visible = false;
            }
            
        }

        private void btnRightDoubleRotation_Click(object sender, EventArgs e)
        {
            btnRightDoubleRotation.Visible = false;

            // Mirror of the left double step: the right chain below rotationNode is highlighted,
            // then the right single-rotation button is shown.
            intTree.RightDoubleRotationBackUP(intTree.rotationNode);
            intTree.TopDownXandYposition();



            intTree.PaintTree();
            intTree.drawOneRedCircle(intTree.rotationNode, "Right Single Rotation");
            intTree.drawOneGreenCircle(intTree.rotationNode, "");
            intTree.drawOneRedCircle(intTree.rotationNode.RightNode, "");
            intTree.drawOneRedCircle(intTree.rotationNode.RightNode.RightNode, "");
            btnRightSingleRotation.Visible = true;
        }

        public void RightSingleVisible(bool b)
        {
            if (b == true)
            {
                btnRightSingleRotation.Visible = true;
                slukAlleKnapper();

                lblAnimationTempo.Visible = true;
                trackBar1.Visible = true;

                
            }

            else if (b == false)
            {
                btnRightSingleRotation.Visible = false;
                lblAnimationTempo.Visible = false;
                trackBar1.Visible = false;
            }

        }

        private void btnRightSingleRotation_Click(object sender, EventArgs e)
        {


            btnRightSingleRotation.Visible = false;

            // Mirror of the left single step. It ends the sequence and returns the form to editing
            // mode.
            intTree.RightSingleRotationBackUp(intTree.rotationNode);
            intTree.TopDownXandYposition();

            intTree.PaintTree();

            taendAlleKnapper();
            trackBarSetToZero();


            lblAnimationTempo.Visible = false;
            trackBar1.Visible = false;            
        }


        
        /// <summary>
        /// The slider range is 0 to 200, set by Maximum in the designer. The value is copied
        /// unchanged into the tree's tempoAnimation.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            intTree.tempoAnimation = trackBar1.Value;
        }


        /// <summary>
        /// Resets the slider and the tree's tempo together so they keep matching. Update repaints
        /// the slider at once.
        /// </summary>
        public void trackBarSetToZero()
        {
            trackBar1.Value = 0;
            trackBar1.Update();
            intTree.tempoAnimation = 0;
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Parsing works as in the insert handler. When the text is not a number, the root's value
        /// is deleted instead.
        /// </summary>
        private void btnSlet_Click(object sender, EventArgs e)
        {
            bool tjekInput = false;

            int intTxtNy = 0;




            try
            {
                intTxtNy = Convert.ToInt32(txtNy.Text);

                tjekInput = true;

            }

            catch (Exception)
            {

                txtNy.Text = "";
            }



            // Stays null when the tree is empty or when delete returns null. Either case ends with
            // "ikke Fundet" in the text box.
            TreeNode deleteThis = null;

            if (intTree.root != null)
            {
                if (tjekInput)
                {
                    deleteThis = intTree.delete(intTxtNy);
                }
                else
                {
                    // Without a valid number the root is deleted
                    deleteThis = intTree.delete(Convert.ToInt32(intTree.root.Data));
                }
                intTree.TopDownXandYposition();
                intTree.PaintTree();
                intTree.PaintTree();
            }

            // Checked again because the delete may have removed the last node. A non-empty tree is
            // recalculated and repainted, then every rotation control is hidden and editing is
            // restored.
            if (intTree.root != null)
            {
                intTree.calculateUpFromAllLeavsAfterDelete();
                intTree.PaintTree();

                trackBar1.Visible = false;
                lblAnimationTempo.Visible = false;

                btnLeftDoubleRotation.Visible = false;
                btnLeftSingleRotation.Visible = false;
                btnRightDoubleRotation.Visible = false;
                btnRightSingleRotation.Visible = false;

                taendAlleKnapper();
                intTree.calculateUpFromAllLeavsAfterDelete();
            }

            if (deleteThis == null)
            {
                txtNy.Text = "ikke Fundet";
            }
        }
    }
}
