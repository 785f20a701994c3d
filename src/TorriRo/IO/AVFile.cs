/*
 * Keeps text by path in a static in-memory dictionary, so contents last only while the process
 * runs.
 */
using System.Collections.Generic;

namespace TorriRo.IO
{
	public class AVFile 
	{
		static Dictionary<string, string> m_FakeFileIO = new Dictionary<string, string>();

		public static void WriteAllText(string path, string contents) 
		{
			if (m_FakeFileIO.ContainsKey(path))
			{
				m_FakeFileIO[path] = contents;
			}
			else
			{
				m_FakeFileIO.Add(path, contents);
			}
		}

		public static string ReadAllText(string path) 
		{
			// Throws KeyNotFoundException for a path never written; check Exists first.
			return m_FakeFileIO[path];
		}

		public static bool Exists(string path) 
		{
			return m_FakeFileIO.ContainsKey(path);
		}
	}
}
