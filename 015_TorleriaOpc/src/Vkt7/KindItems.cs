/*
 * Part of the partial KindItems class, adding an empty public parameterless constructor.
 */
namespace Torleria.Opc.Vkt7
{
    #region using


    using InSAT.MasterOpc.Common;
    using InSAT.OPC;

    #endregion using

    internal partial class KindItems
    {
        #region .ctor

        public KindItems()
        {
        }

        #endregion .ctor
    }
}
