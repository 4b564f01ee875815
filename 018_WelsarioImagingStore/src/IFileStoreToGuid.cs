using System.Diagnostics.CodeAnalysis;
using System;
using System.IO;
namespace Welsario.Imaging.Store {
	/// <summary>
	/// Stores a readable stream of any size under a new Guid.
	/// </summary>
	public interface IFileStoreToGuid {
	    // предполагается безразмерное приложение данных вида любой поток
	    Guid FileStoreToGuid(
		// открытый на чтение поток данных
		Stream readOnlyStream,
		// длинна данных для чтения
		long length,
		// идентификатор вызова метода - может потребоваться для подбора алгоритма обработки
		string dicomInstanceUID
	    );
	}
}
