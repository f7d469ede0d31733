/*
 * Declares transactions that start, cancel by id, report whether they are ready or endless, and
 * send data. The initializable kind first takes its id, server items and event firer, and separate
 * interfaces add counting and dumping hooks.
 */
using FenlaVio.Opc.Hard;
using System.CodeDom.Compiler;

namespace FenlaVio.Opc.HDA
{	
	public interface ITransaction
	{
		void Start();
		void Cancel(int cancelId);
		bool IsReadyToSendData{get;}
		bool IsEndless{get;}
		void SendData();
	}

	public interface IInitializableTransaction: ITransaction
	{
		void Initialize(int transactionId, IHdaServerItem[] serverItems,  IOpcHdaEventsFirer firer);
	}

	public interface ITransactionCounter
	{
		void OnIncrement(object sender);
	}

	public interface ITransactionDumping
	{
		void Dump(IndentedTextWriter writer);
	}
}
