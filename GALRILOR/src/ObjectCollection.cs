/*
 * Holds arbitrary objects, adding nothing to what Collection<object> already provides.
 */
using System.Collections.ObjectModel;

namespace SoltaRia.GALRILOR.Objects.Collections
{
    public class ObjectCollection : Collection<object>
    {
        public ObjectCollection()
            : base()
        {
        }
    }
}
