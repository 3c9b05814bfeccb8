/*
 * Names where an insertion into a node tree goes: previous, next, child or tree.
 */
namespace Common
{
    public enum NodeTreeInsertOperation
    {
        Previous = 0,
        Next = 1,
        Child = 2,
        Tree = 3
    }
}
