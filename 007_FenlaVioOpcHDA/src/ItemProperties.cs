using InSAT.OPC;
using FenlaVio.Opc.Hard;

namespace FenlaVio.Opc.HDA
{
}
