/*
 * Driver-level contract: start, stop, and bind each scheme element plus its callback to an item
 * adapter.
 */
using InSAT.MasterOpc.Common;

namespace MasterOpc.Processing
{
    public interface IDriverStructure
    {
        void Start();
        void Stop();
        IDriverItemAdapter RegisterItem(MasterOpc.Configurator.ISchemeElement element,
            IItemCallback callback);
    }
}
