/*
 * Disposable abstract reader whose subclasses set row and column counts and a two-dimensional
 * string grid.
 */
using System;

namespace ToolsCore.Tools {

	public abstract class TableFileReader : IDisposable {

		public int RowCount { get; protected set; }
		public int ColumnCount { get; protected set; }
		public string[,] Data { get; protected set; }

		public abstract void Dispose();

	}

}
