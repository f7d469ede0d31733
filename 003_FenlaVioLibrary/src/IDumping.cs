namespace FenlaVio.Library
{
	/// <summary>
	/// Объект, умеющий сбросить своё внутреннее состояние в файлы указанной папки
	/// </summary>
	public interface IDumping
	{
		void Dump(string dirName);
	}
}
