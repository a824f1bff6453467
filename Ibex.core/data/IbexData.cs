/*
 * Whole-device data: an array of banks, loaded from and exported to a MemoryStream.
 */
using System.IO;

namespace Ibex.core.data
{
    public interface IbexData
    {
        BankData[] BankDatas { get; }
        void buildSelfFromMemStream(MemoryStream mem);
        MemoryStream exportMemmoryStream();
    }
}
