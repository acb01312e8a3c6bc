/*
 * Undo/redo history. History<T> keeps a list of entries and a cursor Pos pointing at the current
 * one. Add drops any redo tail before appending. Undo calls the current entry's Undo and then
 * moves back, while Redo moves forward and then calls that entry's Redo. Entries that implement
 * IHistoryItem, such as ActionHistoryItem with its delegate pair, receive a context and the
 * preceding entry. History itself implements IHistoryItem, so histories can be nested.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Valtevel.Tools
{
    public class ActionHistoryItem : IHistoryItem
    {
        public object Object { get; set; }
        public string RedoName { get; set; }
        public Action<object, IHistoryItem> RedoAction { get; set; }

        /// <summary>
        /// Throws if RedoAction was never assigned; the same holds for UndoAction below.
        /// </summary>
        public void Redo(object context, IHistoryItem prev) => RedoAction(context, prev);
        
        public string UndoName { get; set; }
        public Action<object, IHistoryItem> UndoAction { get; set; }
        public void Undo(object context, IHistoryItem prev) => UndoAction(context, prev);
    }
    /// <summary>
    /// Small backup system for storing Undos
    /// </summary>
    public class History<T> : IHistoryItem
    {
        /// <summary>
        /// When false, the first entry acts as a fixed baseline that Undo cannot pass.
        /// </summary>
        bool CanUndoFirst { get; set; }
        private List<T> Items { get; set; } = new List<T>();
        /// <summary>
        /// -1 means no entries; otherwise it is the index of the current entry.
        /// </summary>
        private int Pos = -1;

        /// <summary>
        /// Can you undo?
        /// </summary>
        public bool CanUndo => Pos >= (CanUndoFirst ? 0 : 1);
        public bool CanRedo => Pos < (Items.Count - 1);
        public T Current => Pos < 0 ? default(T) : Items[Pos];
        public T Prev => Pos <= 0 ? default(T) : Items[Pos - 1];
        public T Next => Pos >= (Items.Count - 1) ? default(T) : Items[Pos + 1];

        public History(bool canUndoFirst = false)
        {
            CanUndoFirst = canUndoFirst;
        }

        /// <summary>
        /// adds to history
        /// </summary>
        /// <param name="obj"></param>
        public void Add(T obj)
        {
            if (CanRedo)
            {
                // E.g. entries A,B,C with Pos 0 after two undos: adding D removes B and C, leaving
                // A,D with Pos 1.
                Items.RemoveRange(Pos + 1, Items.Count - (Pos + 1));
            }
            Items.Add(obj);
            Pos += 1;
        }

        public void Redo(object context = null, IHistoryItem prev = null)
        {
            if (CanRedo)
            {
                // The cursor moves first, so Prev is the entry before the one being redone.
                Pos += 1;
                (Current as IHistoryItem)?.Redo(context, prev ?? Prev as IHistoryItem);
            }
        }
        public void Undo(object context = null, IHistoryItem prev = null)
        {
            if (CanUndo)
            {
                (Current as IHistoryItem)?.Undo(context, prev ?? Prev as IHistoryItem);
                // The cursor moves after the call, so Prev is the entry that becomes current
                // afterwards.
                Pos -= 1;
            }
        }
        public void Clear(bool? forceClearFirst = null)
        {
            // Keeps only the first entry unless the first may be undone or clearing is forced; Pos
            // then points at it, or is -1 when the list is empty.
            Items = Items.Take((forceClearFirst ?? CanUndoFirst) ? 0 : 1).ToList();
            Pos = Items.Count - 1;
        }
        public int Count => Items.Count;
        /// <summary>
        /// Return items in current order
        /// </summary>
        public List<T> Entries => Items.ToList();
    }
}
