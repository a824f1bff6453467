/*
 * Records that fill themselves in place from a shared ByteArray cursor.
 */
namespace Ibex.core.data
{
    public interface IIBEXData
    {
        void buildBySelf(ByteArray ba);
    }
}
