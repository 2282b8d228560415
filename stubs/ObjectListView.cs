// Stand-in for ObjectListView (BrightIdeasSoftware): the two renderers the editor's designer declares.
namespace BrightIdeasSoftware
{
    public class ColumnButtonRenderer { }

    public class CheckStateRenderer { }
}
