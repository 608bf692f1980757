using System;
using System.Collections.Generic;
using System.Collections;

namespace HtmlAgilityPack
{
	/// <summary>
	/// Represents a base list of mixed code fragment.
	/// </summary>
	public class MixedCodeDocumentFragmentList : IEnumerable
	{
		#region Fields
		/// <summary>
		/// The list owns its fragments. Doc is only a back-reference to the owning document.
		/// </summary>
		private MixedCodeDocument _doc;
		private IList<MixedCodeDocumentFragment> _items = new List<MixedCodeDocumentFragment>();
		#endregion

		#region Constructors
		internal MixedCodeDocumentFragmentList(MixedCodeDocument doc)
		{
			_doc = doc;
		}
		#endregion 

		#region Properties

		/// <summary>
		/// Gets the mixed code document object this collection belongs to.
		/// </summary>
		public MixedCodeDocument Doc
		{
			get { return _doc; }
		}

		/// <summary>
		/// Gets the number of nodes actually contained in the list.
		/// </summary>
		public int Count 
		{
			get { return _items.Count; }
		}

		/// <summary>
		/// Gets the MixedCodeDocumentFragment located at the specified index. The index is zero-based.
		/// </summary>
		public MixedCodeDocumentFragment this[int index]
		{
			get 
			{ 
				return _items[index]; 
			}
		}
		#endregion
				
		#region Interface IEnumerable
		/// <summary>
		/// Gets an enumerator for this list.
		/// </summary>
		/// <returns>A System.Collections.IEnumerator object that can be used to iterate through the collection.</returns>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Adds the specified fragment item at the end of the list.
		/// </summary>
		/// <param name="newFragment">Thefragment to be added.</param>
		/// <exception cref="ArgumentNullException">
		/// if <paramref name="newFragment"/> is <c>null</c>.</exception>
		public void Append(MixedCodeDocumentFragment newFragment)
		{
			// Duplicates are not checked, so the same fragment can appear more than once.
			if (newFragment == null)
				throw new ArgumentNullException("newFragment");

			_items.Add(newFragment);
		}

		/// <summary>
		/// Returns an enumerator for this list.
		/// </summary>
		/// <returns>A MixedCodeDocumentFragmentEnumerator object for this list.</returns>
		public MixedCodeDocumentFragmentEnumerator GetEnumerator()
		{
			// The enumerator reads this same _items list, not a copy. Appending or removing during
			// a foreach changes which items are visited, and no exception is raised.
			return new MixedCodeDocumentFragmentEnumerator(_items);
		}

		/// <summary>
		/// Adds the specified fragment item at the beginning of the list.
		/// </summary>
		/// <param name="newFragment">The fragment to be added.</param>
		/// <exception cref="ArgumentNullException">
		/// if <paramref name="newFragment"/> is <c>null</c>.</exception>
		public void Prepend(MixedCodeDocumentFragment newFragment)
		{
			if (newFragment == null)
				throw new ArgumentNullException("newFragment");

			// Inserting at index 0 shifts every existing item, so each Prepend costs time
			// proportional to Count.
			_items.Insert(0, newFragment);
		}

		/// <summary>
		/// Removes specified fragment item from the collection of html fragment items.
		/// </summary>
		/// <param name="fragment">The fragment to remove.</param>
		/// <exception cref="ArgumentNullException">
		/// if <paramref name="fragment"/> is <c>null</c>.</exception>
		public void Remove(MixedCodeDocumentFragment fragment)
		{
			if (fragment == null)
				throw new ArgumentNullException("fragment");
						
			// Only the first matching position is removed. If a fragment was appended twice, one
			// occurrence remains.
			int index = GetFragmentItemIndex(fragment);
			if (index == -1)
			{
				// A fragment that is not in the list raises IndexOutOfRangeException, not an
				// argument exception.
				throw new IndexOutOfRangeException();
			}
			RemoveAt(index);
		}

		/// <summary>
		/// Removes all nodes in the collection. 
		/// </summary>
		public void RemoveAll()
		{
			_items.Clear();
		}

		/// <summary>
		/// Removes the fragment item at the specified index from the collection.
		/// </summary>
		/// <param name="index">The location of the item to remove.</param>
		public void RemoveAt(int index)
		{
			// An index outside 0..Count-1 throws from the underlying list.
			_items.RemoveAt(index);
		}

		#endregion

		#region Internal Methods

		/// <summary>
		/// Internal equivalent of RemoveAll.
		/// </summary>
		internal void Clear()
		{
			_items.Clear();
		}

		internal int GetFragmentItemIndex(MixedCodeDocumentFragment item)
		{
			if (item == null)
				throw new ArgumentNullException("fragment");

			// Linear scan that returns the first match, comparing with ==. It returns -1 when the
			// item is not found, including on an empty list.
			for (int i = 0; i < _items.Count; i++)
			{
				if (_items[i] == item)
					return i;
			}
			return -1;
		}

		#endregion

		#region MixedCodeDocumentFragmentEnumerator

		/// <summary>
		/// Represents a mixed code fragment enumerator.
		/// </summary>
		public class MixedCodeDocumentFragmentEnumerator : IEnumerator
		{
			private int _index;
			private IList<MixedCodeDocumentFragment> _items;

			internal MixedCodeDocumentFragmentEnumerator(IList<MixedCodeDocumentFragment> items)
			{
				_items = items;
				// The index starts before the first item. Reading Current before the first
				// MoveNext, or after MoveNext returns false, indexes out of range and throws.
				_index = -1;
			}

			/// <summary>
			/// Gets the current element in the collection.
			/// </summary>
			public MixedCodeDocumentFragment Current
			{
				get 
				{ 
					return _items[_index]; 
				}
			}

			#region Interface IEnumerator
			object IEnumerator.Current
			{
				get { return Current; }
			}

			/// <summary>
			/// Advances the enumerator to the next element of the collection.
			/// </summary>
			/// <returns><c>true</c> if the enumerator was successfully advanced to the next element; <c>false</c> if the enumerator has passed the end of the collection.</returns>
			public bool MoveNext()
			{
				// Extra calls past the end keep incrementing _index but still return false.
				_index++;
				return (_index < _items.Count);
			}

			/// <summary>
			/// Sets the enumerator to its initial position, which is before the first element in the collection.
			/// </summary>
			public void Reset()
			{
				_index = -1;
			}
			#endregion
		}

		#endregion
	}
}
