using Alvavio.Opc;
using FenlaVio.Opc.Hard;

namespace FenlaVio.Opc.HDA
{
}
