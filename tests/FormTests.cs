/*
 * Drives a shown Form1 by typing into its text box and clicking its buttons, then inspects the
 * tree behind it through form.intTree. Each test gets a fresh form from the constructor, which
 * Dispose tears down afterwards, and the assembly attribute runs the tests one at a time.
 * CheckHeights and InOrder are shared with DeleteTests: one compares each node's stored side
 * heights and parent links with heights recomputed from the links, the other lists the values in
 * sorted order. NewTree resets the form to a tree holding exactly the given values, inserted in
 * the order given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono takes one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tree.Tests
{
    /// <summary>
    /// The jobs, run through a shown Form1 as a user runs them: controls are found by name and
    /// clicked. Needs a display (the README's test command runs under Xvfb).
    /// </summary>
    public class FormTests : IDisposable
    {
        /// <summary>
        /// xUnit builds one instance per test, so each test starts with its own form and tree.
        /// </summary>
        readonly Form1 form = new Form1();

        public FormTests()
        {
            // The form is shown because a control on a hidden form reports Visible as false, which
            // would break every Shown check.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// The name indexer searches only the form's direct children, so each named control must
        /// sit straight on the form.
        /// </summary>
        Control Find(string name) { return form.Controls[name]; }
        void Click(string name) { ((Button)Find(name)).PerformClick(); }
        void Type(string text) { Find("txtNy").Text = text; }
        bool Shown(string name) { return Find(name).Visible; }
        /// <summary>
        /// Read on each use, so tests see whatever tree the form holds after the latest click.
        /// </summary>
        Tree tree { get { return form.intTree; } }

        /// <summary>Checks every stored side and parent link against the real tree; returns the height.</summary>
        internal static int CheckHeights(TreeNode n)
        {
            // An empty side counts as -1, so a leaf must store -1 on both sides and returns 0.
            if (n == null) return -1;
            if (n.LeftNode != null) Assert.Same(n, n.LeftNode.Parrent);
            if (n.RightNode != null) Assert.Same(n, n.RightNode.Parrent);
            // Subtrees are checked first; a node whose left child is a leaf must store 0 on the
            // left.
            Assert.Equal(CheckHeights(n.LeftNode), n.levelButtomUpLeft);
            Assert.Equal(CheckHeights(n.RightNode), n.levelButtomUpRight);
            // The height is one more than the taller side, which gives 3 at the root of the demo
            // tree.
            return Math.Max(n.levelButtomUpLeft, n.levelButtomUpRight) + 1;
        }

        internal static List<int> InOrder(TreeNode n)
        {
            List<int> l = new List<int>();
            if (n == null) return l;
            l.AddRange(InOrder(n.LeftNode));
            // The cast requires every stored value to be an int.
            l.Add((int)n.Data);
            l.AddRange(InOrder(n.RightNode));
            return l;
        }

        void NewTree(params int[] values)
        {
            // Start reveals the other buttons; btnDeleteTree then replaces the demo tree with one
            // holding only the first value.
            Click("btnStart");
            Type(values[0].ToString());
            Click("btnDeleteTree");
            // The order of these clicks fixes the shape, e.g. 50, 40, 30 makes a left-leaning
            // chain.
            foreach (int v in values.Skip(1))
            {
                Type(v.ToString());
                Click("btnNy");
            }
        }

        [Fact]
        public void WindowOpensWithOnlyStart()
        {
            Assert.True(Shown("btnStart"));
            Assert.False(Shown("btnNy"));
            Assert.NotNull(form.Icon);
        }

        [Fact]
        public void StartBuildsTheDemoTree()
        {
            Click("btnStart");

            Assert.False(Shown("btnStart"));
            Assert.True(Shown("btnNy") && Shown("txtNy") && Shown("btnRandom") && Shown("btnSlet") && Shown("btnDeleteTree"));
            Assert.Equal(31, tree.root.Data);
            // The sorted listing shows that the demo values were placed as a search tree under 31.
            Assert.Equal(new[] { 7, 21, 31, 49, 68, 70, 75, 85, 91 }, InOrder(tree.root));
            Assert.Equal(3, CheckHeights(tree.root));
            Assert.Equal(70, tree.root.RightNode.Data);
            Assert.False(Shown("btnLeftSingleRotation") || Shown("btnRightSingleRotation"));
        }

        [Fact]
        public void IndsaetInsertsTheTypedNumberAndIgnoresText()
        {
            Click("btnStart");
            Type("69");
            // 69 is greater than 31 and lands in the root's right subtree, between 68 and 70.
            Click("btnNy");
            Assert.Equal(new[] { 7, 21, 31, 49, 68, 69, 70, 75, 85, 91 }, InOrder(tree.root));
            Assert.Equal(69, tree.LastAddetNode.Data);
            CheckHeights(tree.root);

            // Non-numeric input clears the text box and adds nothing.
            Type("abc");
            Click("btnNy");
            Assert.Equal("", Find("txtNy").Text);
            Assert.Equal(10, InOrder(tree.root).Count);
        }

        [Fact]
        public void IndsaetRandomInsertsZeroToNinetyNineAndWritesIt()
        {
            Click("btnStart");
            Click("btnRandom");
            // The random value is written back into the text box, which is how the test learns it.
            int value = int.Parse(Find("txtNy").Text);
            Assert.InRange(value, 0, 99);
            Assert.Contains(value, InOrder(tree.root));
            // The count is ten even if the value repeats a demo value, because duplicates go right
            // instead of being dropped.
            Assert.Equal(10, InOrder(tree.root).Count);
        }

        [Fact]
        public void SletDeletesTypedNumberReportsMissingAndTakesRootOnText()
        {
            Click("btnStart");
            Type("68");
            Click("btnSlet");
            Assert.Equal(new[] { 7, 21, 31, 49, 70, 75, 85, 91 }, InOrder(tree.root));
            CheckHeights(tree.root);

            Type("42");
            Click("btnSlet");
            Assert.Equal("ikke Fundet", Find("txtNy").Text);

            // The box now holds the not-found message, which is not a number, so Slet removes the
            // root 31 and its predecessor 21 takes its place.
            Click("btnSlet");
            Assert.Equal(21, tree.root.Data);
            Assert.Equal(new[] { 7, 21, 49, 70, 75, 85, 91 }, InOrder(tree.root));
        }

        [Fact]
        public void SletOnTheLastNodeEmptiesTheTree()
        {
            NewTree(12);
            Type("12");
            Click("btnSlet");
            Assert.Null(tree.root);
            // Slet on an empty tree reports not found.
            Click("btnSlet");
            Assert.Equal("ikke Fundet", Find("txtNy").Text);

            // An insert into an empty tree makes the value the new root.
            Type("8");
            Click("btnNy");
            Assert.Equal(8, tree.root.Data);
        }

        [Fact]
        public void SletTraeStartsANewTreeWithTheNumberOrFifty()
        {
            NewTree(12);
            Assert.Equal(new[] { 12 }, InOrder(tree.root));

            // Text that is not a number starts the new tree at 50.
            Type("tolv");
            Click("btnDeleteTree");
            Assert.Equal(new[] { 50 }, InOrder(tree.root));
        }

        [Theory]
        [InlineData(new[] { 50, 40, 30 }, "btnLeftSingleRotation", null, 40)]
        [InlineData(new[] { 50, 60, 70 }, "btnRightSingleRotation", null, 60)]
        [InlineData(new[] { 50, 40, 45 }, "btnLeftDoubleRotation", "btnLeftSingleRotation", 45)]
        [InlineData(new[] { 50, 60, 55 }, "btnRightDoubleRotation", "btnRightSingleRotation", 55)]
        public void UnbalancingInsertOffersItsRotationWhichRebalances(int[] values, string offered, string then, int newRoot)
        {
            // Three values in a line give 50 one side of height 1 and the other -1, so a rotation
            // is offered.
            NewTree(values);

            Assert.True(Shown(offered));
            Assert.True(Shown("trackBar1"));
            Assert.False(Shown("btnNy") || Shown("btnSlet") || Shown("btnRandom"));
            Assert.Equal(50, tree.rotationNode.Data);

            ((TrackBar)Find("trackBar1")).Value = 1;
            // Both are set to 1 so that the final checks show the finished rotation resetting them
            // to 0.
            tree.tempoAnimation = 1;
            Click(offered);
            // A double rotation takes two clicks; the first leaves the inner grandchild, e.g. 45,
            // as the root's child and then offers the single rotation.
            if (then != null)
            {
                Assert.True(Shown(then));
                Assert.Equal(newRoot, tree.root.LeftNode == null ? tree.root.RightNode.Data : tree.root.LeftNode.Data);
                Assert.False(Shown("btnNy"));
                Click(then);
            }

            Assert.Equal(newRoot, tree.root.Data);
            // Three nodes balanced under one root give height 1.
            Assert.Equal(1, CheckHeights(tree.root));
            Assert.Equal(values.OrderBy(v => v), InOrder(tree.root));
            Assert.True(Shown("btnNy") && Shown("btnSlet"));
            Assert.False(Shown(offered) || Shown("trackBar1"));
            Assert.Equal(0, ((TrackBar)Find("trackBar1")).Value);
            Assert.Equal(0, tree.tempoAnimation);
        }

        [Theory]
        [InlineData(new[] { 50, 40, 60, 70 }, 40, "btnRightSingleRotation")]
        [InlineData(new[] { 50, 40, 60, 45 }, 60, "btnLeftDoubleRotation")]
        public void UnbalancingDeleteOffersItsRotation(int[] values, int deleted, string offered)
        {
            NewTree(values);
            Type(deleted.ToString());
            // Deleting 40 from 50, 40, 60, 70 leaves 50 with -1 on the left and 1 on the right.
            Click("btnSlet");

            Assert.True(Shown(offered));
            Assert.False(Shown("btnNy"));
            Assert.Equal(50, tree.rotationNode.Data);
            CheckHeights(tree.root);
        }

        [Fact]
        public void TempoSliderSetsTheTreesTempo()
        {
            NewTree(50, 40, 30);
            TrackBar slider = (TrackBar)Find("trackBar1");
            // Setting Value does not raise Scroll, so the protected OnScroll is invoked by
            // reflection to run the form's scroll handler.
            slider.Value = 120;
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(slider, new object[] { EventArgs.Empty });
            Assert.Equal(120, tree.tempoAnimation);
        }
    }
}
