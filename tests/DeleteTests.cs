using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tree.Tests
{
    /// <summary>
    /// Tree.delete on each shape that startDeleteNode handles, with the heights recomputed as
    /// Form1's Slet does.
    /// </summary>
    public class DeleteTests
    {
        [Theory]
        [InlineData(new[] { 31, 21, 70, 7 }, 7)]          // a leaf
        [InlineData(new[] { 50, 60 }, 50)]                 // the root with only a right child
        [InlineData(new[] { 50, 40, 60, 45 }, 40)]         // only a right child, left of its parent
        [InlineData(new[] { 50, 40, 60, 65 }, 60)]         // only a right child, right of its parent
        [InlineData(new[] { 50, 40, 60, 35 }, 40)]         // only a left child, which moves up
        [InlineData(new[] { 50, 40, 60, 55 }, 60)]         // the same, right of its parent
        [InlineData(new[] { 50, 40, 30, 35 }, 40)]         // only a left child; the predecessor lies deeper
        [InlineData(new[] { 50, 30, 20, 40, 35 }, 50)]     // the root with only a left child; predecessor has a left child
        [InlineData(new[] { 50, 30, 60, 20, 40, 35 }, 50)] // the root with two; predecessor has a left child
        [InlineData(new[] { 50, 30, 60, 20 }, 50)]         // the root with two; the left child is the predecessor
        [InlineData(new[] { 31, 21, 70, 68, 85 }, 70)]     // two children, right of its parent
        [InlineData(new[] { 31, 21, 70, 7, 25, 10 }, 21)]  // two children, left of its parent, predecessor deeper
        public void DeleteKeepsTheOrderLinksAndHeights(int[] values, int deleted)
        {
            using (Form1 form = new Form1())
            {
                Tree tree = new Tree();
                tree.modtagGUI(new PictureBox(), form);
                foreach (int v in values)
                    tree.InsertNode(v);

                Assert.Equal(deleted, tree.delete(deleted).Data);

                Assert.Equal(values.Where(v => v != deleted).OrderBy(v => v), FormTests.InOrder(tree.root));
                Assert.Null(tree.findNodeToDelete(deleted));
                if (tree.root != null)
                {
                    Assert.Null(tree.root.Parrent);
                    tree.calculateUpFromAllLeavsAfterDelete();
                    tree.calculateUpFromAllLeavsAfterDelete();
                    FormTests.CheckHeights(tree.root);
                }
            }
        }
    }
}
