/*
 * Picks a tree-node builder for a data category from one shared factory instance, reached only
 * through Instance; each getBuilder call returns a new builder.
 */
using NorbeMex._2008.core.constants;
using System.Windows.Forms;

namespace NorbeMex._2008.core.form
{ 
    public class ITreeNodeBuilderFactory
    {
        private static readonly ITreeNodeBuilderFactory _instance = new ITreeNodeBuilderFactory();

        private ITreeNodeBuilderFactory() {}

        public static ITreeNodeBuilderFactory Instance
        {
            get { return _instance; }
        }

        public ITreeNodeBuilder getBuilder(DataCategory dataCategory)
        {
            ITreeNodeBuilder builder = null;

            // Only CONNECTION gets its own builder; every other category falls to the resistance
            // builder.
            if (DataCategory.CONNECTION == dataCategory)
            { 
                builder = new TreeNodeBuilderForConnection();
            }
            else
            {
                builder = new TreeNodeBuilderForResistance();
            }
            return builder;
        }
    }
}
