/*
 * Receives IAS query results as an untyped list; IrObex looks for integers.
 */
using System.Collections;

namespace GalveRel
{
    public interface IasQueryCallbackInterface
    {
        void iasQueryCallback( ArrayList results);
    }
}
