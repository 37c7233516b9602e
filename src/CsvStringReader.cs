using System;

namespace ToolsCore.Tools {

	public class CsvStringReader : TableFileReader {

		public CsvStringReader( string text, char linesep = '\n', char rowsep = ';' ) {
			text = text.Replace("\r", "");
			// Blank lines are dropped, and a line separator inside quotes still splits the row.
			string[] e = text.Split(new char[] { linesep }, StringSplitOptions.RemoveEmptyEntries);
			RowCount = e.Length;
			foreach( string line in e ) {
				// Separators inside quotes are counted too, so ColumnCount can exceed the parsed
				// fields and the extra cells stay null.
				int l = line.Split(new char[] { rowsep }).Length;
				if( ColumnCount < l ) ColumnCount = l;
			}
			Data = new string[RowCount, ColumnCount];
			for( int i = 0; i < e.Length; i++ ) {
				int j = 0, k = 0;
				while( j < e[i].Length ) {
					string str;
					if( e[i][j] == '"' ) {
						j++;
						int s = j;
						for( ; j < e[i].Length; j++ ) {
							if( e[i][j] == '"' && j + 1 < e[i].Length && e[i][j + 1] == '"' ) {
								j++;
							} else if( e[i][j] == '"' ) {
								break;
							}
						}
						str = e[i].Substring(s, j - s);
						str = str.Replace("\"\"", "\"");
					} else {
						int s = j;
						for( ; j < e[i].Length && e[i][j] != rowsep; j++ ) ;
						str = e[i].Substring(s, j - s);
					}
					Data[i, k] = str;
					k++;
					// Anything after a closing quote up to the next separator is dropped, so
					// "a"b;c yields a and c.
					for( ; j < e[i].Length && e[i][j] != rowsep; j++ ) ;
					if( j < e[i].Length ) j++;
				}
			}
		}

		public override void Dispose() { }

	}

}
