/*
 * Keeps key/value pairs ordered by IComparable keys in a red-black tree, where one shared sentinel
 * node stands for every empty child and for an empty tree. The indexer setter and Add descend from
 * the root to find a parent, link the new node, and call FixAfterInsert, which recolors and
 * rotates through RotateLeft and RotateRight. Remove finds a node and hands it to DeleteNode,
 * which splices it out and calls FixAfterDelete. Lookups follow the same comparison path and
 * record the node they reach in a cached field, which Remove checks first. Enumeration goes to
 * TreeEnumerator, which is given the root and the sentinel.
 */
using System;
using System.Runtime.CompilerServices;

namespace Collections
{
	internal class SortedTreeMap
	{
		/// <summary>
		/// Number of stored entries. It rises only when a new node is linked in and falls only when
		/// Remove actually deletes one, so overwriting an existing key leaves it unchanged.
		/// </summary>
		private int count;

		private RedBlackNode root;

		/// <summary>
		/// The shared sentinel for every empty child. It is black and is its own left and right
		/// child, so the fix-up code can read a leaf's color without null checks. DeleteNode may
		/// set its Parent.
		/// </summary>
		private RedBlackNode nil;

		/// <summary>
		/// The last node found, inserted or overwritten. Remove compares against it first to skip a
		/// search. Any deletion or Clear resets it to the sentinel, because a deletion can move a
		/// key into a different node.
		/// </summary>
		private RedBlackNode current;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SortedTreeMap()
		{
			Bootstrap.Bootstrapper.Initialize();
			// Builds the sentinel as its own left and right child, black, with no parent. Root and
			// the cache both start at it, which is how an empty map is represented.
			nil = new RedBlackNode();
			RedBlackNode sentinel = nil;
			RedBlackNode child;
			nil.SetRight(child = nil);
			sentinel.SetLeft(child);
			nil.Parent = null;
			nil.Color = true;
			root = nil;
			current = nil;
		}

		/// <summary>
		/// Reading returns Find's result, so a missing key yields null. Writing inserts a new key,
		/// or overwrites the value of an equal key in place without changing Count.
		/// </summary>
		public object this[IComparable key]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Find(key);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (key == null)
				{
					throw new ArgumentNullException(Resources.StringTable.GetString(3120));
				}
				int cmp = 0;
				RedBlackNode newNode = new RedBlackNode();
				// Descends like a search and records each visited node as the prospective parent.
				// The last comparison chooses the next branch. An equal key returns early, so the
				// loop never continues on a tie.
				for (RedBlackNode node = root; node != nil; node = ((cmp > 0) ? node.GetRight() : node.GetLeft()))
				{
					newNode.Parent = node;
					cmp = key.CompareTo(node.Key);
					if (cmp == 0)
					{
						current = node;
						node.Data = value;
						return;
					}
				}
				newNode.SetKey(key);
				newNode.Data = value;
				newNode.SetLeft(nil);
				newNode.SetRight(nil);
				// A null parent means the loop never ran and the tree was empty, so the new node
				// becomes the root. Otherwise the key is compared with the parent once more to
				// choose the side: inserting 3 under a parent keyed 5 gives a negative result, so
				// 3 becomes the left child.
				if (newNode.Parent != null)
				{
					cmp = newNode.Key.CompareTo(newNode.Parent.Key);
					if (cmp > 0)
					{
						newNode.Parent.SetRight(newNode);
					}
					else
					{
						newNode.Parent.SetLeft(newNode);
					}
				}
				else
				{
					root = newNode;
				}
				// Rebalancing must come after linking, because it walks the new node's parent and
				// grandparent pointers.
				FixAfterInsert(newNode);
				current = newNode;
				count++;
			}
		}

		/// <summary>
		/// Follows the same insertion path as the indexer setter, except that an equal key raises
		/// ArgumentException instead of overwriting.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Add(IComparable key, object value)
		{
			if (key == null)
			{
				throw new ArgumentNullException(Resources.StringTable.GetString(3120));
			}
			int cmp = 0;
			RedBlackNode newNode = new RedBlackNode();
			for (RedBlackNode node = root; node != nil; node = ((cmp > 0) ? node.GetRight() : node.GetLeft()))
			{
				newNode.Parent = node;
				cmp = key.CompareTo(node.Key);
				if (cmp == 0)
				{
					throw new ArgumentException(Resources.StringTable.GetString(310246));
				}
			}
			newNode.SetKey(key);
			newNode.Data = value;
			newNode.SetLeft(nil);
			newNode.SetRight(nil);
			if (newNode.Parent != null)
			{
				cmp = newNode.Key.CompareTo(newNode.Parent.Key);
				if (cmp > 0)
				{
					newNode.Parent.SetRight(newNode);
				}
				else
				{
					newNode.Parent.SetLeft(newNode);
				}
			}
			else
			{
				root = newNode;
			}
			FixAfterInsert(newNode);
			current = newNode;
			count++;
		}

		/// <summary>
		/// Restores the red-black rules after a link, with Color true as black and false as red.
		/// While the parent is red and the uncle is red, the parent and uncle turn black, the
		/// grandparent turns red, and the check repeats two levels up. Otherwise an inner child is
		/// first rotated outward. Then the parent turns black, the grandparent turns red and is
		/// rotated toward the uncle's side, which ends the loop.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FixAfterInsert(RedBlackNode node)
		{
			while (node != root && !node.Parent.Color)
			{
				if (node.Parent == node.Parent.Parent.GetLeft())
				{
					RedBlackNode uncle = node.Parent.Parent.GetRight();
					if (uncle != null && !uncle.Color)
					{
						node.Parent.Color = true;
						uncle.Color = true;
						node.Parent.Parent.Color = false;
						node = node.Parent.Parent;
						continue;
					}
					if (node == node.Parent.GetRight())
					{
						node = node.Parent;
						RotateLeft(node);
					}
					node.Parent.Color = true;
					node.Parent.Parent.Color = false;
					RotateRight(node.Parent.Parent);
				}
				else
				{
					// Mirror of the branch above, with left and right exchanged.
					RedBlackNode uncle = node.Parent.Parent.GetLeft();
					if (uncle != null && !uncle.Color)
					{
						node.Parent.Color = true;
						uncle.Color = true;
						node.Parent.Parent.Color = false;
						node = node.Parent.Parent;
						continue;
					}
					if (node == node.Parent.GetLeft())
					{
						node = node.Parent;
						RotateRight(node);
					}
					node.Parent.Color = true;
					node.Parent.Parent.Color = false;
					RotateLeft(node.Parent.Parent);
				}
			}
			// Recoloring can leave the root red, so it is made black at the end.
			root.Color = true;
		}

		/// <summary>
		/// Lifts the right child into node's place. The pivot's left subtree becomes node's right
		/// subtree, the pivot takes over node's parent link or the root, and node becomes the
		/// pivot's left child. In-order key order is unchanged. The sentinel checks avoid
		/// overwriting the sentinel's Parent in those steps.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void RotateLeft(RedBlackNode node)
		{
			RedBlackNode pivot = node.GetRight();
			node.SetRight(pivot.GetLeft());
			if (pivot.GetLeft() != nil)
			{
				pivot.GetLeft().Parent = node;
			}
			if (pivot != nil)
			{
				pivot.Parent = node.Parent;
			}
			if (node.Parent != null)
			{
				if (node == node.Parent.GetLeft())
				{
					node.Parent.SetLeft(pivot);
				}
				else
				{
					node.Parent.SetRight(pivot);
				}
			}
			else
			{
				root = pivot;
			}
			pivot.SetLeft(node);
			if (node != nil)
			{
				node.Parent = pivot;
			}
		}

		/// <summary>
		/// Mirror of RotateLeft: the left child rises and node becomes its right child.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void RotateRight(RedBlackNode node)
		{
			RedBlackNode pivot = node.GetLeft();
			node.SetLeft(pivot.GetRight());
			if (pivot.GetRight() != nil)
			{
				pivot.GetRight().Parent = node;
			}
			if (pivot != nil)
			{
				pivot.Parent = node.Parent;
			}
			if (node.Parent != null)
			{
				if (node == node.Parent.GetRight())
				{
					node.Parent.SetRight(pivot);
				}
				else
				{
					node.Parent.SetLeft(pivot);
				}
			}
			else
			{
				root = pivot;
			}
			pivot.SetRight(node);
			if (node != nil)
			{
				node.Parent = pivot;
			}
		}

		/// <summary>
		/// Walks from the root, going left on a smaller key and right otherwise. A hit also caches
		/// the node for Remove. The key is compared up to twice per level: once in the body and
		/// once to pick the branch.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool ContainsKey(IComparable key)
		{
			for (RedBlackNode node = root; node != nil; node = ((key.CompareTo(node.Key) < 0) ? node.GetLeft() : node.GetRight()))
			{
				int cmp = key.CompareTo(node.Key);
				if (cmp == 0)
				{
					current = node;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Same walk as ContainsKey but returns the stored value. It returns null both when the key
		/// is absent and when the stored value is null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object Find(IComparable key)
		{
			if (key == null)
			{
				throw new ArgumentNullException(Resources.StringTable.GetString(3120));
			}
			for (RedBlackNode node = root; node != nil; node = ((key.CompareTo(node.Key) < 0) ? node.GetLeft() : node.GetRight()))
			{
				int cmp = key.CompareTo(node.Key);
				if (cmp == 0)
				{
					current = node;
					return node.Data;
				}
			}
			return null;
		}

		/// <summary>
		/// The smallest key is at the leftmost node, reached by following left links until the left
		/// child is the sentinel. An empty tree, whose root is null or the sentinel, throws
		/// InvalidOperationException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IComparable FirstKey()
		{
			for (RedBlackNode node = root; node != null && node != nil; node = node.GetLeft())
			{
				if (!(node.GetLeft() != nil))
				{
					current = node;
					return node.Key;
				}
			}
			throw new InvalidOperationException(Resources.StringTable.GetString(310278));
		}

		/// <summary>
		/// Mirror of FirstKey along right links, giving the largest key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IComparable LastKey()
		{
			for (RedBlackNode node = root; node != null && node != nil; node = node.GetRight())
			{
				if (!(node.GetRight() != nil))
				{
					current = node;
					return node.Key;
				}
			}
			throw new InvalidOperationException(Resources.StringTable.GetString(310278));
		}

		/// <summary>
		/// Runs a second search from the root after FirstKey, so it costs two descents and throws
		/// on an empty map.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object FirstValue()
		{
			return Find(FirstKey());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object LastValue()
		{
			return Find(LastKey());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TreeEnumerator GetEnumerator()
		{
			return CreateEnumerator();
		}

		public virtual TreeEnumerator Keys
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return CreateKeyEnumerator(true);
			}
		}

		/// <summary>
		/// Key enumerators pass true as the second TreeEnumerator argument and value enumerators
		/// pass false. Keys always asks for ascending order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TreeEnumerator CreateKeyEnumerator(bool ascending)
		{
			return new TreeEnumerator(root, true, ascending, nil);
		}

		public virtual TreeEnumerator Values
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return CreateEnumerator();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TreeEnumerator CreateEnumerator()
		{
			return CreateEnumerator(true);
		}

		/// <summary>
		/// Value enumeration over the current root. Values and GetEnumerator reach it with
		/// ascending set to true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TreeEnumerator CreateEnumerator(bool ascending)
		{
			return new TreeEnumerator(root, false, ascending, nil);
		}

		/// <summary>
		/// A null root and a sentinel root both count as empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool IsEmpty()
		{
			if (root != null)
			{
				return root == nil;
			}
			return true;
		}

		/// <summary>
		/// A key equal to the cached node's key skips the search. When the cached node has no key,
		/// cmp is -1, so the search runs. An absent key returns without changing Count.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Remove(IComparable key)
		{
			if (key == null)
			{
				throw new ArgumentNullException(Resources.StringTable.GetString(3120));
			}
			int cmp = (current.Key != null) ? key.CompareTo(current.Key) : (-1);
			RedBlackNode node;
			if (cmp == 0)
			{
				node = current;
			}
			else
			{
				for (node = root; node != nil; node = ((key.CompareTo(node.Key) < 0) ? node.GetLeft() : node.GetRight()))
				{
					int result = key.CompareTo(node.Key);
					if (result == 0)
					{
						break;
					}
				}
				if (node == nil)
				{
					return;
				}
			}
			// Count drops only after a node has been found and deleted.
			DeleteNode(node);
			count--;
		}

		/// <summary>
		/// A node with at most one real child is spliced out directly. Otherwise its in-order
		/// successor, the leftmost node of its right subtree, is spliced out, and the successor's
		/// key and value are copied into the node. For example, deleting 5 with children 3 and 8,
		/// where 8 has no left child, splices out 8 and the node that held 5 now holds 8's entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DeleteNode(RedBlackNode node)
		{
			RedBlackNode child = new RedBlackNode();
			RedBlackNode spliced;
			if (node.GetLeft() == nil || node.GetRight() == nil)
			{
				spliced = node;
			}
			else
			{
				spliced = node.GetRight();
				while (spliced.GetLeft() != nil)
				{
					spliced = spliced.GetLeft();
				}
			}
			if (spliced.GetLeft() != nil)
			{
				child = spliced.GetLeft();
			}
			else
			{
				child = spliced.GetRight();
			}
			// The child's Parent is set even when the child is the sentinel, so FixAfterDelete can
			// climb from it.
			child.Parent = spliced.Parent;
			if (spliced.Parent != null)
			{
				if (spliced == spliced.Parent.GetLeft())
				{
					spliced.Parent.SetLeft(child);
				}
				else
				{
					spliced.Parent.SetRight(child);
				}
			}
			else
			{
				root = child;
			}
			if (spliced != node)
			{
				node.SetKey(spliced.Key);
				node.Data = spliced.Data;
			}
			// Only removing a black node changes the black count along a path; removing a red one
			// needs no repair.
			if (spliced.Color)
			{
				FixAfterDelete(child);
			}
			// The cache is cleared because the spliced node is gone and the kept node may now hold
			// a different key.
			current = nil;
		}

		/// <summary>
		/// Pushes an extra black up from node until it reaches a red node or the root. A red
		/// sibling is first rotated above the parent to give a black sibling. If both nephews are
		/// black, the sibling turns red and the problem moves to the parent. A red near nephew is
		/// rotated outward. Finally the sibling takes the parent's color, the parent and far nephew
		/// turn black, and one rotation at the parent ends the loop.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FixAfterDelete(RedBlackNode node)
		{
			while (node != root && node.Color)
			{
				if (node == node.Parent.GetLeft())
				{
					RedBlackNode sibling = node.Parent.GetRight();
					if (!sibling.Color)
					{
						sibling.Color = true;
						node.Parent.Color = false;
						RotateLeft(node.Parent);
						sibling = node.Parent.GetRight();
					}
					if (sibling.GetLeft().Color && sibling.GetRight().Color)
					{
						sibling.Color = false;
						node = node.Parent;
						continue;
					}
					if (sibling.GetRight().Color)
					{
						sibling.GetLeft().Color = true;
						sibling.Color = false;
						RotateRight(sibling);
						sibling = node.Parent.GetRight();
					}
					sibling.Color = node.Parent.Color;
					node.Parent.Color = true;
					sibling.GetRight().Color = true;
					RotateLeft(node.Parent);
					node = root;
				}
				else
				{
					// Mirror of the left-side cases, with directions exchanged.
					RedBlackNode sibling = node.Parent.GetLeft();
					if (!sibling.Color)
					{
						sibling.Color = true;
						node.Parent.Color = false;
						RotateRight(node.Parent);
						sibling = node.Parent.GetLeft();
					}
					if (sibling.GetRight().Color && sibling.GetLeft().Color)
					{
						sibling.Color = false;
						node = node.Parent;
						continue;
					}
					if (sibling.GetLeft().Color)
					{
						sibling.GetRight().Color = true;
						sibling.Color = false;
						RotateLeft(sibling);
						sibling = node.Parent.GetLeft();
					}
					sibling.Color = node.Parent.Color;
					node.Parent.Color = true;
					sibling.GetLeft().Color = true;
					RotateRight(node.Parent);
					node = root;
				}
			}
			// Making the final node black absorbs the extra black, whether that node is a red node
			// reached by climbing or the root.
			node.Color = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void RemoveFirst()
		{
			// On an empty map this does nothing, where FirstKey would throw.
			if (root != null && root != nil)
			{
				Remove(FirstKey());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void RemoveLast()
		{
			if (root != null && root != nil)
			{
				Remove(LastKey());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Clear()
		{
			// Drops the whole tree by pointing root back at the sentinel. The sentinel itself is
			// kept.
			root = nil;
			current = nil;
			count = 0;
		}

		public virtual int Count
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return count;
			}
		}
	}
}
