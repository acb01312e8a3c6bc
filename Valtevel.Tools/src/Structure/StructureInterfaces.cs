using System.Collections.Generic;
using System.IO;

namespace Valtevel.Tools.Structure
{
	/// <summary>
	/// A node of a tree whose nodes store their path from the root (e.g. "/a/b").
	/// </summary>
	public interface IPathTreeNode<T> where T : IPathTreeNode<T>
	{
		T Parent { get; }
		string Key { get; }
		string TreePath { get; set; }
		IEnumerable<T> Children { get; }
		void Save(int depth);
	}

	/// <summary>
	/// Encrypts and decrypts a stream with a password.
	/// </summary>
	public interface ICryptable
	{
		void Encrypt(Stream input, Stream output, string password);
		void Decrypt(Stream input, Stream output, string password);
	}
}

namespace Valtevel.Tools
{
	/// <summary>
	/// A step of a History that can be undone and redone; prev is the step before it.
	/// </summary>
	public interface IHistoryItem
	{
		void Undo(object context, IHistoryItem prev);
		void Redo(object context, IHistoryItem prev);
	}
}
