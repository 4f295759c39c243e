using System;

namespace TaleWorlds.SaveSystem.Definition
{
	/// <summary>
	/// Reads a text one space-separated word at a time, the way save ids are written out.
	/// </summary>
	public class StringReader
	{
		private readonly string[] _words;

		private int _index;

		public StringReader(string text)
		{
			_words = text.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		}

		public string ReadNext()
		{
			return _words[_index++];
		}
	}
}
