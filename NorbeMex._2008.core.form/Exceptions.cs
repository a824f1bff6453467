using System;

namespace NorbeMex._2008.core.form
{
    /// <summary>
    /// A group, site, bank or date with the same name already stands beside the node being created,
    /// renamed or added; the message says what could not be done and why (ExceptionFactory).
    /// </summary>
    public class ExistSameNodeException : Exception
    {
        public ExistSameNodeException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// No tree node shows the given data item (RepositoryTree.findNodeFromSelection).
    /// </summary>
    public class CannotFindNodeException : Exception
    {
        public CannotFindNodeException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Dragged or pasted data that is not a tree selection of this program (DataObjectHelper).
    /// </summary>
    public class InvalidDataObjectException : Exception
    {
        public InvalidDataObjectException(string message)
            : base(message)
        {
        }
    }
}
