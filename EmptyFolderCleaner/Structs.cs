/*
 * Plain data holders with no behaviour: a tree node, its parent and image key; one undo entry's
 * date, XML and zip file names; and linked list and tree items.
 */
using System.Windows.Forms;

namespace EmptyFolderCleaner {
  public class TreeNodeProgressArg {
    public TreeNode TreeNode = new TreeNode();
    public TreeNode ParentTreeNode = new TreeNode();
    public string ImageKey = "";
  }
  public class UndoFile {
    public string Date = "";
    public string XmlFile = "";
    public string ZipFile = "";
  }
  public class ExcludedTreeViewParent {
    public TreeNode tnParent = null;
    
    public ListViewItem lvSource = null;
    public ListViewItem lvExcluded = null;
    public TreeNode tnExcluded = null;
  }
}
